/// <summary>
/// 商店类型，值即商店表（storeConfig）的商店ID；主商城的页签按 RECOMMEND 到 VIP 的顺序排列（MainMallWnd 第 i 个页签为 i+1，第 7 个为 VIP）
/// </summary>
public enum MallType
{
	NONE,
	RECOMMEND,
	STRENG,
	GEMS,
	SURFACE,
	COMMON,
	EVERYDAYLIMIT,
	VIP,
	NPCMALL,
	DUNGEONMALL,
	HEROMALL,
	GUILDMALL,
	HORNORMALL,
	JACKPOT,
}
