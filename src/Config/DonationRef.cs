using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Donation）
/// </summary>
public class DonationRef
{
	public int id;
}

/// <summary>
/// 配置表（DonationRef 的行表）
/// </summary>
public class DonationRefTable : AssetTable
{
	public List<DonationRef> infoList = new List<DonationRef>();
}
