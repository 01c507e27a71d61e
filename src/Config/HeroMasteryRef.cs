using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/HeroMastery）
/// </summary>
public class HeroMasteryRef
{
	public int id;
	public ActorPropertyTag property;
}

/// <summary>
/// 配置表（HeroMasteryRef 的行表）
/// </summary>
public class HeroMasteryRefTable : AssetTable
{
	public List<HeroMasteryRef> infoList = new List<HeroMasteryRef>();
}
