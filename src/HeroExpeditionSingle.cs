/// <summary>
/// 远征/租借界面上的一个英雄：从随从信息取出 ID、等级、战力、星级与主人
/// </summary>
public class HeroExpeditionSingle
{
	public int heroID;
	public int heroLevel;
	public int fightValue;
	public int starNum;
	/// <summary>
	/// This is sent as the owner in HeroTaskWnd's expedition request.
	/// </summary>
	public ulong ownerID;
	public EntourageInfo enInfo;

	/// <summary>没有主人记录的随从是主角自己的</summary>
	public HeroExpeditionSingle(EntourageInfo _info)
	{
		enInfo = _info;
		heroID = _info.ConfigID;
		heroLevel = _info.CurLevel;
		fightValue = _info.FightValue;
		starNum = _info.CurStarNum;
		// An OwnerInstanceID of 0 means the hero has no other owner, so the main player's server
		// id is used instead.
		ownerID = _info.OwnerInstanceID != 0 ? _info.OwnerInstanceID : GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;
	}
}
