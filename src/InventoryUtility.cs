/// <summary>
/// 背包的公共操作：物品使用，职业判断，以及关闭背景窗口后要回到的界面
/// </summary>
public static class InventoryUtility
{
	/// <summary>
	/// These fields hold their value until the next SetNextWndType call. NONE means no window is
	/// pending.
	/// </summary>
	public static GUIType nextWndType = GUIType.NONE;
	public static SubGUIType nextSubWndType = SubGUIType.NONE;

	/// <summary>
	/// 记下关闭当前界面后要打开的界面（BackGruandWnd 关闭时读取）
	/// </summary>
	public static void SetNextWndType(GUIType _type, SubGUIType _subType = SubGUIType.NONE)
	{
		nextWndType = _type;
		nextSubWndType = _subType;
	}

	/// <summary>
	/// 物品没有职业要求，或要求的职业与给定职业相同
	/// </summary>
	public static bool CheckClass(EquipmentInfo _info, int _prof)
	{
		// A NeedProf of 0 means any class may use the item, and a null info always fails.
		return _info != null && (_info.NeedProf == 0 || _info.NeedProf == _prof);
	}

	/// <summary>
	/// 使用一个物品：装备类穿戴，公会召集令开召集窗口，背包卡扩充背包，其他发使用请求
	/// </summary>
	public static void TryToUse(EquipmentInfo _info)
	{
		if (_info == null) return;
		InventoryMng mng = GameCenter.inventoryMng;
		if (_info.Family == EquipmentFamily.ARMOR || _info.Family == EquipmentFamily.JEWELRY || _info.Family == EquipmentFamily.WEAPON)
		{
			// Gear is checked against the main player's class. A mismatch shows a message and
			// sends no request.
			if (!CheckClass(_info, GameCenter.mainPlayerMng.MainPlayerInfo.Prof))
			{
				GameCenter.messageMng.AddClientMsg("职业不符，无法穿戴", true);
				return;
			}
			mng.C2S_ReplaceItem(_info);
			return;
		}
		// 公会召集令先开召集窗口确认，窗口把标签里的道具号发给服务器
		if (_info.Family == EquipmentFamily.GUILDCALLED)
		{
			GameCenter.uIMng.SwitchToUI(GUIType.CALLEDGUILD);
			// The item's EID is written into the window's input label after switching to it.
			GameCenter.uIMng.GetGui<CalledGuildWnd>().inputLabel.text = _info.EID.ToString();
			return;
		}
		// A true result means the bag card was handled, so no generic use request is sent.
		if (mng.UseBagCardAddBag(_info)) return;
		mng.C2S_UseItem(_info);
	}

	/// <summary>
	/// 批量使用整叠物品
	/// </summary>
	public static void TryUseBatch(EquipmentInfo _info)
	{
		if (_info == null) return;
		// The whole current stack count is sent in one request.
		GameCenter.inventoryMng.C2S_UseItems(_info, _info.StackCurCount);
	}
}
