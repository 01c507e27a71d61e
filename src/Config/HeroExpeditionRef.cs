/*
 * Holds an expedition task row with a name, task_star and task_level, a HeroReward list, and
 * bonus, number, heroid and time ints, plus the AssetTable holding such rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/expedition_task）
/// </summary>
public class HeroExpeditionRef
{
	public int id;
	public string name = string.Empty;
	public int task_star;
	public int task_level;
	public List<HeroReward> reward = new List<HeroReward>();
	public int bonus;
	public int number;
	public int heroid;
	public int time;
	/// <summary>
	/// heroLevel, heroStar and numberofHero are floats, unlike the int counts elsewhere in this
	/// row.
	/// </summary>
	public float heroLevel;
	public float heroStar;
	public float numberofHero;
}

/// <summary>
/// 配置表（HeroExpeditionRef 的行表）
/// </summary>
public class HeroExpeditionRefTable : AssetTable
{
	public List<HeroExpeditionRef> infoList = new List<HeroExpeditionRef>();
}
