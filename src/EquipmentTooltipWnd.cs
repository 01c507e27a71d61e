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

	void Awake()
	{
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(closeBtn).onClick = x => ToolTipMng.CloseAllTooltip();
	}

	public EquipmentInfo CurInfo
	{
		get { return curInfo; }
	}

	public void Show(EquipmentInfo _info, ItemActionType[] _actions)
	{
		curInfo = _info;
		nameLab.text = _info.ItemName;
		desLab.text = _info.Description;
		countLab.text = _info.StackCurCount.ToString();
		for (int i = 0; i < actionLabs.Length; i++)
		{
			bool show = i < _actions.Length && _actions[i] != ItemActionType.None;
			actionLabs[i].gameObject.SetActive(show);
			if (show) actionLabs[i].text = _actions[i].ToString();
		}
	}
}
