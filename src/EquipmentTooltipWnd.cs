using UnityEngine;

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
	protected EquipmentInfo curInfo;
	protected ItemActionType[] curActions = new ItemActionType[0];

	void Awake()
	{
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(closeBtn).onClick = x => ToolTipMng.CloseAllTooltip();
		for (int i = 0; i < actionLabs.Length; i++)
		{
			int index = i;
			UIEventListener.Get(actionLabs[i].gameObject).onClick = x => { if (index < curActions.Length) DoAction(curActions[index]); };
		}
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
			bool show = i < _actions.Length && _actions[i] != ItemActionType.None;
			actionLabs[i].gameObject.SetActive(show);
			if (show) actionLabs[i].text = ActionName(_actions[i]);
		}
	}

	/// <summary>按钮上的文字</summary>
	static string ActionName(ItemActionType _action)
	{
		switch (_action)
		{
			case ItemActionType.USE: return "使用";
			case ItemActionType.SELL: return "出售";
		}
		return string.Empty;
	}

	/// <summary>
	/// 执行按钮的操作并关闭提示：使用（装备为穿戴）或出售整叠
	/// </summary>
	protected void DoAction(ItemActionType _action)
	{
		if (curInfo == null) return;
		switch (_action)
		{
			case ItemActionType.USE: InventoryUtility.TryToUse(curInfo); break;
			case ItemActionType.SELL: GameCenter.inventoryMng.C2S_SellItem(curInfo); break;
			default: return;
		}
		ToolTipMng.CloseAllTooltip();
	}
}
