/*
 * A config row holding preId and nextId beside its own id, with a day number, a drop content id
 * and a description; the table keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/chargeLoginRewardConfig）
/// </summary>
public class ChargeLoginRedRewardRef
{
	public int id;
	public int preId;
	public int nextId;
	public int day;
	public int dropContentId;
	public string des = string.Empty;
}

/// <summary>
/// 配置表（ChargeLoginRedRewardRef 的行表）
/// </summary>
public class ChargeLoginRedRewardRefTable : AssetTable
{
	public List<ChargeLoginRedRewardRef> infoList = new List<ChargeLoginRedRewardRef>();
}
