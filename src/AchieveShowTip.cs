/// <summary>
/// 主角的成就等级提示：每次显示时刷新
/// </summary>
public class AchieveShowTip : AchieveShowTipOpc
{
	/// <summary>
	/// Refreshes from the main player's achievement level each time the object is enabled, and is
	/// skipped while mainPlayerMng is null.
	/// </summary>
	void OnEnable()
	{
		if (GameCenter.mainPlayerMng != null) ShowLevel(GameCenter.mainPlayerMng.MainPlayerInfo.PlayerAchieveLv);
	}
}
