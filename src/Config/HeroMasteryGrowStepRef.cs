/*
 * Holds one growth level: a propup value, a text and medi, a list of HeroMasteryItem costs.
 * HeroMasteryGrowRef.InitData keys these by level.
 */
using System.Collections.Generic;

/// <summary>
/// 随从专精的一级（HeroMasteryGrowRef.stepList 的一项）
/// </summary>
public class HeroMasteryGrowStepRef
{
	public int level;
	public int propup;
	public string text = string.Empty;
	public List<HeroMasteryItem> medi = new List<HeroMasteryItem>();
}
