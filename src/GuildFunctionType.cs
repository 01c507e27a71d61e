/// <summary>
/// 公会功能的种类（GuildFunctionRef.type）
/// </summary>
public enum GuildFunctionType
{
	/// <summary>
	/// Later members count up from 1, so OpenTask is 6.
	/// </summary>
	Receive = 1,
	Chairman,
	OpenWnd,
	OpenDungeon,
	OpenHero,
	OpenTask,
}
