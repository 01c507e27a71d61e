/*
 * A config row with ids, counts, a scene, a list of reward ids and an opening-day count, plus a
 * table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/BattleField）
/// </summary>
public class BattleFieldRef
{
	public int id;
	public string battleName = string.Empty;
	public int text;
	public int battleType;
	public int playerNum;
	public int times;
	public int openType;
	public int warScence;
	public List<int> allrewardList = new List<int>();
	public int wartype;
	public int level;
	public int battleOpenDays;
	/// <summary>
	/// Start and end times are kept as raw strings and start out empty.
	/// </summary>
	public string startTimes = string.Empty;
	public string endTimes = string.Empty;
}

/// <summary>
/// 配置表（BattleFieldRef 的行表）
/// </summary>
public class BattleFieldRefTable : AssetTable
{
	public List<BattleFieldRef> infoList = new List<BattleFieldRef>();
}
