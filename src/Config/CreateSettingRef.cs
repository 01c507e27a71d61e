using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/createSetting）
/// </summary>
public class CreateSettingRef
{
	public int id;
}

/// <summary>
/// 配置表（CreateSettingRef 的行表）
/// </summary>
public class CreateSettingRefTable : AssetTable
{
	public List<CreateSettingRef> infoList = new List<CreateSettingRef>();
}
