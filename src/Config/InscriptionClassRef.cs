/*
 * Holds a row with skillMainId, inClass, inUnlock, a text and a float shortenCD, plus its table.
 * The row has no id field of its own.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/InscriptionClass）
/// </summary>
public class InscriptionClassRef
{
	public int skillMainId;
	public int inClass;
	public int inUnlock;
	public string text = string.Empty;
	public float shortenCD;
}

/// <summary>
/// 配置表（InscriptionClassRef 的行表）
/// </summary>
public class InscriptionClassRefTable : AssetTable
{
	public List<InscriptionClassRef> infoList = new List<InscriptionClassRef>();
}
