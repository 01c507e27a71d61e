/*
 * A config row with a name, several picture and label strings, a sort value, an amount, a diamond
 * count, an index id and a preview value, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/ChargeConfig）
/// </summary>
public class ChargeRef
{
	public int id;
	public string chargeName = string.Empty;
	public string namePic = string.Empty;
	public string titlePic = string.Empty;
	public string chargePic = string.Empty;
	public string titleLabel = string.Empty;
	public string titleLabelBefore = string.Empty;
	public int sort;
	public int chargeAmount;
	public int chargeDiamond;
	public int indexId;
	public int preview;
}

/// <summary>
/// 配置表（ChargeRef 的行表）
/// </summary>
public class ChargeRefTable : AssetTable
{
	public List<ChargeRef> infoList = new List<ChargeRef>();
}
