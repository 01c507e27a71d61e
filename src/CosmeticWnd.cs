/*
 * Keeps the current selection (curRef) across redraws. On open it asks the server for all
 * cosmetics and draws at once, and each cosmetic event redraws the list and reapplies the
 * selection, so labels and buttons follow the latest server data. Button states and the wear and
 * upgrade clicks read the manager's dictionary through InfoOf, not the info handed back by a list
 * item.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 人物界面的神装页（SubGUIType.COSMETIC）：按时装表列出本职业的每件，已拥有的显示等级与穿戴状态；
/// 点选一件在人物界面预览，穿戴/脱下与升级按钮向服务端请求（升级前检查材料）
/// </summary>
public class CosmeticWnd : SubWnd
{
	public UIGrid grid;
	public UILabel nameLab;
	public UILabel desLab;
	public GameObject wearBtn;
	public GameObject upBtn;

	protected List<CosmeticItem> items = new List<CosmeticItem>();
	protected DressConfigRef curRef;

	void Awake()
	{
		UIEventListener.Get(wearBtn).onClick = OnClickWear;
		UIEventListener.Get(upBtn).onClick = OnClickUp;
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.cosmeticMng.C2S_AskAllCosmetic();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind) GameCenter.cosmeticMng.OnGetCosmeticEvent += Refresh;
		else GameCenter.cosmeticMng.OnGetCosmeticEvent -= Refresh;
	}

	void Refresh()
	{
		int idx = 0;
		foreach (DressConfigRef dress in ConfigMng.Instance.GetCosmeticRefTable().Values)
		{
			// Only entries matching the main player's profession take a row, so idx counts matches
			// rather than table entries.
			if (dress.prof != GameCenter.mainPlayerMng.MainPlayerInfo.Prof) continue;
			if (idx == items.Count) items.Add(CosmeticItem.CreateNew(grid.transform));
			items[idx++].SetData(dress, OnSelect);
		}
		grid.Reposition();
		// Reselecting after a redraw refreshes the name, level and buttons from current data and
		// fires the preview event again.
		if (curRef != null) OnSelect(null, curRef);
	}

	/// <summary>
	/// 条目传回的时装信息可能是旧的（见 CosmeticItem），这里按时装 ID 从管理器重新取
	/// </summary>
	CosmeticInfo InfoOf(DressConfigRef _ref)
	{
		return GameCenter.cosmeticMng.CosmeticDic.ContainsKey(_ref.id) ? GameCenter.cosmeticMng.CosmeticDic[_ref.id] as CosmeticInfo : null;
	}

	void OnSelect(CosmeticInfo _info, DressConfigRef _ref)
	{
		curRef = _ref;
		CosmeticInfo info = InfoOf(_ref);
		nameLab.text = "[b]" + _ref.dressName + (info != null ? " Lv." + info.CurLevel : string.Empty);
		desLab.text = "[b]" + _ref.des;
		// Wear and upgrade show only for an owned, active cosmetic; upgrade is also hidden once
		// the level reaches the maximum.
		wearBtn.SetActive(info != null && info.IsActive);
		upBtn.SetActive(info != null && info.IsActive && info.CurLevel < info.MaxLevel);
		if (GameCenter.cosmeticMng.OnPreviewCosmeticEvent != null) GameCenter.cosmeticMng.OnPreviewCosmeticEvent(_ref.id);
	}

	void OnClickWear(GameObject _go)
	{
		CosmeticInfo info = curRef == null ? null : InfoOf(curRef);
		if (info == null) return;
		if (info.IsWear) GameCenter.cosmeticMng.C2S_AskTakeOff(info.ConfigID);
		else GameCenter.cosmeticMng.C2S_AskWear(info.ConfigID);
	}

	void OnClickUp(GameObject _go)
	{
		CosmeticInfo info = curRef == null ? null : InfoOf(curRef);
		if (info == null) return;
		// The request is refused on the client when the held material is below the cost, and
		// message 12 shows the material's name.
		if (GameCenter.inventoryMng.GetNumberByType(info.UpCostItemId) < info.CostNum)
		{
			GameCenter.messageMng.AddClientMsg(12, new string[] { new EquipmentInfo(info.UpCostItemId, EquipmentBelongTo.PREVIEW).ItemName });
			return;
		}
		GameCenter.cosmeticMng.C2S_AskUpgrade(info.ConfigID);
	}
}
