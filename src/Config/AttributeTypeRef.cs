/*
 * Defines one config row and a table that keeps such rows in a list; the PROPTYPE values are what
 * propType holds.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/CharPropertyConfig）
/// </summary>
public class AttributeTypeRef
{
	public int id;
	public string stats = string.Empty;
	/// <summary>
	/// Kept as a plain int, so comparing it with PROPTYPE needs a cast.
	/// </summary>
	public int propType;
	public int index;
	public int weight;

	/// <summary>propType 的取值：攻击、防御、综合（0 = 不是巅峰属性）</summary>
	public enum PROPTYPE
	{
		ATT = 1,
		DEF = 2,
		COMPOSITE = 3,
	}
}

/// <summary>
/// 配置表（AttributeTypeRef 的行表）
/// </summary>
public class AttributeTypeRefTable : AssetTable
{
	public List<AttributeTypeRef> infoList = new List<AttributeTypeRef>();
}
