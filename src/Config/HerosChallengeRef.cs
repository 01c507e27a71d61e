/*
 * Holds a challenge row with a dungeonID, a monsterId, a rewardShowList of ints, a description and
 * a levelRequire, plus the AssetTable holding such rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/herosChallenge）
/// </summary>
public class HerosChallengeRef
{
	public int id;
	public int dungeonID;
	public int monsterId;
	public List<int> rewardShowList = new List<int>();
	public string des = string.Empty;
	public int levelRequire;
}

/// <summary>
/// 配置表（HerosChallengeRef 的行表）
/// </summary>
public class HerosChallengeRefTable : AssetTable
{
	public List<HerosChallengeRef> infoList = new List<HerosChallengeRef>();
}
