/*
 * Builds item cells from a GUI prefab through CreatNew. FillInfo and FillInfoUI set the item and
 * the icon-only mode, and ShowName turns on the name; each then calls Refresh. Refresh redraws the
 * icon, quality frame, count and name from eqInfo, onlyIcon and showName. On a click, a
 * recycle-area cell first tries to take its item out of the recycle set. Otherwise the select
 * callback runs and then the tooltip opens. GetItemDetailData swaps in detailed data only for a
 * matching instance id.
 */
using System;
using UnityEngine;

/// <summary>
/// 物品格子：显示物品的图标、品质框、数量和名字，点击时发 OnSelectEvent，ShowTooltip 打开时弹出物品提示
/// </summary>
public class ItemUI : MonoBehaviour
{
	/// <summary>预制体路径（exResources 按此取 ItemUI 预制体）</summary>
	public const string PREFAB_PATH = "Item/Single_item";

	public UISpriteEx itemIcon;
	/// <summary>品质框，颜色随品质</summary>
	public UISprite qualityBox;
	/// <summary>名字，调 ShowName 后显示</summary>
	public UILabel itemName;
	/// <summary>数量，大于 1 时显示</summary>
	public UILabel itemCount;
	/// <summary>选中标记</summary>
	public GameObject selectObj;
	/// <summary>背包里已选去回收的标记</summary>
	public GameObject recycleMark;

	public Action<ItemUI> OnSelectEvent;
	/// <summary>点击时弹出物品提示</summary>
	public bool ShowTooltip = false;
	/// <summary>这是回收区里的格子：点击把物品移出回收</summary>
	public bool isrecycle = false;

	protected EquipmentInfo eqInfo;
	protected bool isSelecting;
	protected bool showName;
	protected bool onlyIcon;

	/// <summary>
	/// 在 _parent 下建一个物品格子
	/// </summary>
	public static ItemUI CreatNew(Transform _parent, Vector3 _pos, Vector3 _scale, bool _showTooltip = false)
	{
		GameObject go = Instantiate(exResources.GetResource(ResourceType.GUI, PREFAB_PATH)) as GameObject;
		go.transform.parent = _parent;
		go.transform.localPosition = _pos;
		go.transform.localScale = _scale;
		go.SetActive(true);
		ItemUI item = go.GetComponent<ItemUI>();
		// If the prefab lacks an ItemUI component, one is added so the return value is not null.
		if (item == null) item = go.AddComponent<ItemUI>();
		item.ShowTooltip = _showTooltip;
		return item;
	}

	/// <summary>
	/// 在网格下建一个物品格子，按 _index 命名以保持排序，并立刻重排网格
	/// </summary>
	public static ItemUI CreatNew(UIExGrid _grid, int _index = 0, Action<ItemUI> _onSelect = null)
	{
		ItemUI item = CreatNew(_grid.transform, Vector3.zero, Vector3.one);
		// D3 pads the index, for example 7 becomes 007, so name order matches index order up to
		// 999.
		item.gameObject.name = _index.ToString("D3");
		item.OnSelectEvent = _onSelect;
		_grid.repositionNow = true;
		return item;
	}

	public EquipmentInfo EQInfo { get { return eqInfo; } }
	public bool IsEmtpy { get { return eqInfo == null; } }

	public bool IsSelecting
	{
		get { return isSelecting; }
		set
		{
			isSelecting = value;
			if (selectObj != null) selectObj.SetActive(value);
		}
	}

	/// <summary>
	/// 显示物品（null 为清空格子）
	/// </summary>
	public void FillInfo(EquipmentInfo _info)
	{
		eqInfo = _info;
		// FillInfo clears icon-only mode but leaves ShowTooltip and showName as they were.
		onlyIcon = false;
		Refresh();
	}

	/// <summary>
	/// 只作展示的物品（如货币图标）：不弹提示；_onlyIcon 时只显示图标
	/// </summary>
	public void FillInfoUI(EquipmentInfo _info, bool _onlyIcon = false)
	{
		eqInfo = _info;
		onlyIcon = _onlyIcon;
		// Display-only cells never open a tooltip until ShowTooltip is set again.
		ShowTooltip = false;
		Refresh();
	}

	/// <summary>在格子下显示物品名（按品质着色）</summary>
	public void ShowName()
	{
		showName = true;
		Refresh();
	}

	/// <summary>
	/// 服务端返回物品详情：是本格子的物品时换成详细数据并弹出提示
	/// </summary>
	public void GetItemDetailData(EquipmentInfo _info)
	{
		// Replies for a different instance, or arriving while the cell is empty, are ignored.
		if (eqInfo == null || _info == null || _info.InstanceID != eqInfo.InstanceID) return;
		eqInfo = _info;
		Refresh();
		if (ShowTooltip) ToolTipMng.ShowEquipmentTooltip(eqInfo, ItemActionType.None, ItemActionType.None, ItemActionType.None, gameObject);
	}

	protected void Refresh()
	{
		bool has = eqInfo != null;
		if (itemIcon != null)
		{
			itemIcon.gameObject.SetActive(has);
			itemIcon.spriteName = has ? eqInfo.IconName : string.Empty;
			// The gray state is reset on every redraw.
			itemIcon.IsGray = UISpriteEx.ColorGray.normal;
		}
		if (qualityBox != null)
		{
			// Icon-only mode hides the quality frame and the count.
			qualityBox.gameObject.SetActive(has && !onlyIcon);
			if (has) qualityBox.color = eqInfo.ItemColor;
		}
		if (itemCount != null)
		{
			// A stack of 1 hides the count, and 2 or more shows it.
			bool showCount = has && !onlyIcon && eqInfo.StackCurCount > 1;
			itemCount.gameObject.SetActive(showCount);
			itemCount.text = showCount ? eqInfo.StackCurCount.ToString() : string.Empty;
		}
		if (itemName != null)
		{
			itemName.gameObject.SetActive(has && showName);
			// In NGUI markup, [-] ends the most recent color tag, so only the name is colored.
			itemName.text = has && showName ? eqInfo.ItemStrColor + eqInfo.ItemName + "[-]" : string.Empty;
		}
	}

	/// <summary>显示或隐藏“已选去回收”的标记</summary>
	public void SetRecycleMark(bool _marked)
	{
		if (recycleMark != null) recycleMark.SetActive(_marked);
	}

	/// <summary>
	/// 点击（NGUI 发来的 OnClick 消息）
	/// </summary>
	void OnClick()
	{
		// Remove returns true only when the item was in the recycle set. In that case listeners
		// are notified and the click stops there; otherwise the normal click handling follows.
		if (isrecycle && eqInfo != null && GameCenter.inventoryMng.recycleDictionary.Remove(eqInfo.InstanceID))
		{
			if (GameCenter.inventoryMng.OnSelectRecycle != null) GameCenter.inventoryMng.OnSelectRecycle();
			return;
		}
		if (OnSelectEvent != null) OnSelectEvent(this);
		if (ShowTooltip && eqInfo != null)
		{
			// 身上穿着的装备可卸下
			ItemActionType left = GameCenter.inventoryMng.EquipDictionary.ContainsValue(eqInfo) ? ItemActionType.TAKEOFF : ItemActionType.None;
			ToolTipMng.ShowEquipmentTooltip(eqInfo, left, ItemActionType.None, ItemActionType.None, gameObject);
		}
	}
}
