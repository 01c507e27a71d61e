/*
 * Fills a tip-layer panel with one item's name, description and stack count, up to three action
 * buttons, an obtain-source button and the gem slots of the item's equip slot. Awake wires every
 * click once. Later Show calls only swap the stored info and action array that those handlers
 * read, so Show must run before any button is clicked. An action button runs DoAction and then
 * closes all tooltips, as the close button does.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 物品提示界面：名字、描述、数量，以及可执行的操作按钮
/// </summary>
public class EquipmentTooltipWnd : GUIBase
{
	public UILabel nameLab;
	public UILabel desLab;
	public UILabel countLab;
	public UILabel[] actionLabs = new UILabel[3];
	public GameObject closeBtn;
	/// <summary>获取途径按钮与其弹出的途径列表</summary>
	public GameObject obtainBtn;
	public ObtainTipBox obtainBox;
	/// <summary>装备所在部位的宝石（未开启的显示锁）</summary>
	public MiniGem[] gems = new MiniGem[6];
	protected EquipmentInfo curInfo;
	protected ItemActionType[] curActions = new ItemActionType[0];

	void Awake()
	{
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(closeBtn).onClick = x => ToolTipMng.CloseAllTooltip();
		for (int i = 0; i < actionLabs.Length; i++)
		{
			// Copy of the loop counter, so each click handler keeps its own button index instead
			// of the value the loop ends on.
			int index = i;
			// A click on a button past the end of the current action array does nothing, so a
			// shorter array from a later Show is simply ignored.
			UIEventListener.Get(actionLabs[i].gameObject).onClick = x => { if (index < curActions.Length) DoAction(curActions[index]); };
		}
		UIEventListener.Get(obtainBtn).onClick = ShowObtain;
	}

	public EquipmentInfo CurInfo
	{
		get { return curInfo; }
	}

	public void Show(EquipmentInfo _info, ItemActionType[] _actions)
	{
		curInfo = _info;
		curActions = _actions;
		nameLab.text = _info.ItemName;
		desLab.text = _info.Description;
		countLab.text = _info.StackCurCount.ToString();
		for (int i = 0; i < actionLabs.Length; i++)
		{
			// A button shows only when an action exists at its index and is not None; with actions
			// {USE}, only the first of the three buttons shows.
			bool show = i < _actions.Length && _actions[i] != ItemActionType.None;
			actionLabs[i].gameObject.SetActive(show);
			if (show) actionLabs[i].text = ActionName(_actions[i]);
		}
		EquipmentRef refData = ConfigMng.Instance.GetEquipmentRef(_info.EID);
		obtainBtn.SetActive(refData != null && refData.source.Count > 0);
		obtainBox.gameObject.SetActive(false);
		// Items with no slot get no gem list, which hides every gem widget in the loop below.
		List<DiamondRef> slotGems = _info.Slot == EquipSlot.None ? null : ConfigMng.Instance.GetLevDiamondList((int)_info.Slot);
		for (int i = 0; i < gems.Length; i++)
		{
			bool show = slotGems != null && i < slotGems.Count;
			gems[i].gameObject.SetActive(show);
			if (!show) continue;
			GemInfo gem;
			GameCenter.gemMng.GemDictionary.TryGetValue(slotGems[i].id, out gem);
			// A gem missing from the player's dictionary, or at level 0, is passed to Refresh as
			// null.
			gems[i].Refresh(gem != null && gem.LV > 0 ? gem : null);
		}
	}

	/// <summary>弹出物品的获取途径</summary>
	protected void ShowObtain(GameObject _obj)
	{
		List<SourceRef> sources = new List<SourceRef>();
		foreach (int id in ConfigMng.Instance.GetEquipmentRef(curInfo.EID).source)
		{
			SourceRef source = ConfigMng.Instance.GetSourceRef(id);
			if (source != null) sources.Add(source);
		}
		obtainBox.gameObject.SetActive(true);
		obtainBox.FillSourceList(sources);
	}

	/// <summary>按钮上的文字</summary>
	static string ActionName(ItemActionType _action)
	{
		switch (_action)
		{
			case ItemActionType.USE: return "使用";
			case ItemActionType.SELL: return "出售";
			case ItemActionType.TAKEOFF: return "卸下";
		}
		return string.Empty;
	}

	/// <summary>
	/// 执行按钮的操作并关闭提示：使用（装备为穿戴）、出售整叠或卸下装备
	/// </summary>
	protected void DoAction(ItemActionType _action)
	{
		if (curInfo == null) return;
		switch (_action)
		{
			case ItemActionType.USE: InventoryUtility.TryToUse(curInfo); break;
			case ItemActionType.SELL: GameCenter.inventoryMng.C2S_SellItem(curInfo); break;
			case ItemActionType.TAKEOFF: GameCenter.inventoryMng.C2S_TakeOff(curInfo.InstanceID); break;
			default: return;
		}
		ToolTipMng.CloseAllTooltip();
	}
}
