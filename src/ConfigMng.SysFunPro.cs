public partial class ConfigMng
{
	/// <summary>
	/// 物品配置中的大类（EquipmentRef.sort）
	/// </summary>
	public enum ItemType
	{
		HORSE_MOUNT = 8,
	}

	/// <summary>
	/// Filled only inside the load callback, so lookups made before the load completes find
	/// nothing.
	/// </summary>
	protected FDictionary sysFunProRefTable = new FDictionary();

	/// <summary>
	/// 功能开启预告表，按将开启功能的 id（SysOpenRef.id）存放
	/// </summary>
	public void InitSysFunProRefTable()
	{
		// The pending-load counter goes up before the asynchronous request and down in its
		// callback, whether or not the load succeeded.
		pendings++;
		sysFunProRefTable.Clear();
		AssetMng.instance.LoadAsset<SysFunProRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "sysFunPro" + extension,
			(x, y) =>
			{
				pendings--;
				// On failure the table stays empty; a duplicate id keeps the last row read.
				if (y == EResult.Success)
				{
					for (int i = 0; i < x.infoList.Count; i++)
						sysFunProRefTable[x.infoList[i].id] = x.infoList[i];
				}
			});
	}

	/// <summary>
	/// 功能开启预告，没有则返回 null
	/// </summary>
	public SysFunProRef GetSysFunProRef(int _id)
	{
		return sysFunProRefTable[_id] as SysFunProRef;
	}
}
