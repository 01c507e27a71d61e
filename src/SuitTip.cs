/// <summary>
/// 主角的套装提示
/// </summary>
public class SuitTip : SuitTipOpc
{
	/// <summary>
	/// Shows the main player's suit tips, reading MainPlayerInfo anew on each call.
	/// </summary>
	public void ShowSuitNow()
	{
		ShowSuitNow(GameCenter.mainPlayerMng.MainPlayerInfo);
	}
}
