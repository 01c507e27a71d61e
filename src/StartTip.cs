/// <summary>
/// 主角的星级提示：每次显示时刷新
/// </summary>
public class StartTip : StarTipOpc
{
	/// <summary>
	/// Nothing is shown when the main player manager is null.
	/// </summary>
	void OnEnable()
	{
		if (GameCenter.mainPlayerMng != null) ShowStarTipNow(GameCenter.mainPlayerMng.MainPlayerInfo);
	}
}
