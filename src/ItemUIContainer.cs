/*
 * Shows items in a pool of reusable ItemUI cells under one grid, either as a bag view built from
 * an inventory dictionary or as a plain list of items such as rewards. Every refresh goes through
 * Fill, which reuses cells by index, creates missing ones, hides the surplus and drops the current
 * selection. Clicks on a cell come back through SelectItem. What a click does depends on the bag
 * function set by ToBagMode: highlight with a tooltip, toggle the item in
 * GameCenter.inventoryMng.recycleDictionary, or hand it to the synthesis listener. Recycle marks
 * on the cells are recomputed from that shared recycle dictionary after refreshes, mode changes
 * and bulk adds.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 物品格子容器：背包模式按格子显示背包物品（可按类别筛选，点击后按背包功能选中、选去回收或选去合成），
/// 列表模式显示一组物品（奖励等）
/// </summary>
public class ItemUIContainer : MonoBehaviour
{
	public enum FilterType
	{
		ALL,
		Equip,
		Consumables,
		Material,
	}

	/// <summary>回收一次最多放入的物品数</summary>
	public const int MAX_RECYCLE = 10;

	/// <summary>格子的父网格</summary>
	public UIGrid grid;
	/// <summary>格子序号 → 格子</summary>
	public Dictionary<int, ItemUI> girdDic = new Dictionary<int, ItemUI>();
	/// <summary>背包模式显示的格子数</summary>
	public int MaxGridCount;

	protected FilterType curFilterType = FilterType.ALL;
	protected BagFunType curBagType = BagFunType.Normal;
	protected ItemUI selectItemUI;
	/// <summary>
	/// Set by SetForbidden. In recycle mode it blocks adding new items but still lets a marked item
	/// be taken out.
	/// </summary>
	protected bool forbidden;
	/// <summary>背包模式最近一次显示的背包（换筛选时重排）</summary>
	protected Dictionary<int, EquipmentInfo> curBag;

	public ItemUI SelectItemUI { get { return selectItemUI; } }
	public BagFunType CurBagType { get { return curBagType; } }

	public FilterType CurFilterType
	{
		get { return curFilterType; }
		set
		{
			curFilterType = value;
			// Only the bag view is re-filtered. The list overloads set curBag to null, so changing
			// the filter there just stores the value until the next bag refresh.
			if (curBag != null) RefreshItems(curBag);
		}
	}

	/// <summary>
	/// 背包模式：显示背包里（未穿戴、数量不为 0 的）物品，按格子位置排列并按当前筛选过滤，其余格子留空，共 MaxGridCount 格；
	/// 普通背包点击弹出带使用、出售的提示
	/// </summary>
	public void RefreshItems(Dictionary<int, EquipmentInfo> _bag)
	{
		curBag = _bag;
		List<EquipmentInfo> list = new List<EquipmentInfo>();
		foreach (EquipmentInfo info in _bag.Values)
		{
			// Keeps entries with a position in 1..9999, a non-zero stack and a match for the
			// current filter. Anything else, position 0 included, is left out.
			if (info.Postion > 0 && info.Postion < 10000 && info.StackCurCount > 0 && PassFilter(info)) list.Add(info);
		}
		// The list is packed in position order and gaps are not kept. Positions 3 and 7 land in
		// cells 0 and 1, and with MaxGridCount 40 the other 38 cells stay empty. There are never
		// fewer cells than items.
		list.Sort((a, b) => a.Postion.CompareTo(b.Postion));
		Fill(list, Mathf.Max(MaxGridCount, list.Count), false);
		// Fill resets the cells, so recycle marks are reapplied from the recycle dictionary
		// afterwards.
		SyncRecycleMarks();
	}

	/// <summary>
	/// 列表模式：每行 _perLine 个，共 _count 格，依次放入物品，点击弹出提示
	/// </summary>
	public void RefreshItems(List<EquipmentInfo> _list, int _perLine, int _count)
	{
		// Clearing curBag marks list mode. In list mode the filter setter does not re-sort, and
		// SelectItem shows no use/sell tooltip.
		curBag = null;
		if (grid != null) grid.maxPerLine = _perLine;
		Fill(_list, _count, true);
	}

	/// <summary>
	/// 列表模式：依次放入物品，共 MaxGridCount 格（不少于物品数），点击弹出提示
	/// </summary>
	public void RefreshItems(List<EquipmentInfo> _list)
	{
		curBag = null;
		Fill(_list, Mathf.Max(MaxGridCount, _list.Count), true);
	}

	/// <summary>切换背包功能（普通、回收、合成），清掉选中</summary>
	public void ToBagMode(BagFunType _type)
	{
		curBagType = _type;
		// SelectItem(null) un-highlights the previous cell and returns early, leaving no
		// selection.
		SelectItem(null);
		SyncRecycleMarks();
	}

	/// <summary>
	/// 一键回收：把背包里紫色以下的装备放入回收，直到放满
	/// </summary>
	public void SetRecycle()
	{
		Dictionary<int, EquipmentInfo> recycle = GameCenter.inventoryMng.recycleDictionary;
		foreach (ItemUI item in girdDic.Values)
		{
			EquipmentInfo info = item.EQInfo;
			// Checked before each add, so this loop never takes the dictionary past MAX_RECYCLE.
			// With 8 entries already, two more are added and the loop stops.
			if (recycle.Count >= MAX_RECYCLE) break;
			// Skips empty cells, items with no equipment slot, and items of quality 4 or above.
			if (info == null || info.Slot == EquipmentPlace.NULL || info.Quality >= 4) continue;
			recycle[info.InstanceID] = info;
		}
		SyncRecycleMarks();
		if (GameCenter.inventoryMng.OnSelectRecycle != null) GameCenter.inventoryMng.OnSelectRecycle();
	}

	/// <summary>清掉所有格子上的回收标记</summary>
	public void CleanRecycle()
	{
		foreach (ItemUI item in girdDic.Values)
		{
			item.SetRecycleMark(false);
		}
	}

	/// <summary>回收已满时禁止再选入新物品（已选入的仍可点掉）</summary>
	public void SetForbidden(bool _forbidden)
	{
		forbidden = _forbidden;
		SyncRecycleMarks();
	}

	/// <summary>
	/// Both Normal and BAG_PACK count as the plain bag for the tooltip check.
	/// </summary>
	protected bool IsNormalBag { get { return curBagType == BagFunType.Normal || curBagType == BagFunType.BAG_PACK; } }

	/// <summary>
	/// Equip means any item with an equipment slot. Material is whatever is neither equipment nor
	/// consumable. ALL and any other value pass everything.
	/// </summary>
	protected bool PassFilter(EquipmentInfo _info)
	{
		switch (curFilterType)
		{
			case FilterType.Equip: return _info.Slot != EquipmentPlace.NULL;
			case FilterType.Consumables: return _info.Family == EquipmentFamily.CONSUMABLES;
			case FilterType.Material: return _info.Slot == EquipmentPlace.NULL && _info.Family != EquipmentFamily.CONSUMABLES;
			default: return true;
		}
	}

	/// <summary>放 _count 个格子（不够就建，多的隐藏），前面依次填入物品</summary>
	protected void Fill(List<EquipmentInfo> _list, int _count, bool _showTooltip)
	{
		// Cells go under the grid when one is set, otherwise under this object.
		Transform parent = grid != null ? grid.transform : transform;
		for (int i = 0; i < _count; i++)
		{
			ItemUI item;
			if (!girdDic.TryGetValue(i, out item))
			{
				// New cells are created only for indices not yet in girdDic. Each is named with
				// three digits (index 7 becomes "007") and wired to SelectItem.
				item = ItemUI.CreatNew(parent, Vector3.zero, Vector3.one);
				item.gameObject.name = i.ToString("D3");
				item.OnSelectEvent = SelectItem;
				girdDic[i] = item;
			}
			item.gameObject.SetActive(true);
			item.ShowTooltip = _showTooltip;
			// Every visible cell starts unselected, matching selectItemUI being cleared below.
			item.IsSelecting = false;
			// Indices past the end of the list get null, which shows an empty cell.
			item.FillInfo(i < _list.Count ? _list[i] : null);
		}
		// Cells beyond _count are emptied and hidden but kept for reuse. The loop stops at the
		// first missing index, and Fill adds cells in index order from 0.
		for (int i = _count; girdDic.ContainsKey(i); i++)
		{
			girdDic[i].FillInfo(null);
			girdDic[i].gameObject.SetActive(false);
		}
		selectItemUI = null;
		// Asks the grid to lay out the cells again.
		if (grid != null) grid.repositionNow = true;
	}

	/// <summary>
	/// 点了一个格子：普通背包选中它，回收时选入（再点移出）回收，合成时交给合成界面
	/// </summary>
	protected void SelectItem(ItemUI _item)
	{
		// The previous cell is un-highlighted even when the new click ends up doing nothing.
		if (selectItemUI != null) selectItemUI.IsSelecting = false;
		selectItemUI = _item;
		// A null argument or an empty cell just clears the selection.
		if (_item == null || _item.EQInfo == null) return;
		EquipmentInfo info = _item.EQInfo;
		switch (curBagType)
		{
			case BagFunType.Recycle:
				Dictionary<int, EquipmentInfo> recycle = GameCenter.inventoryMng.recycleDictionary;
				// Clicking a marked item removes it. An unmarked item is added only while not
				// forbidden; otherwise the click returns with no mark change and no notification.
				if (recycle.ContainsKey(info.InstanceID)) recycle.Remove(info.InstanceID);
				else if (!forbidden) recycle[info.InstanceID] = info;
				else return;
				// The mark is read back from the dictionary after the change, so it matches
				// whichever branch ran.
				_item.SetRecycleMark(recycle.ContainsKey(info.InstanceID));
				if (GameCenter.inventoryMng.OnSelectRecycle != null) GameCenter.inventoryMng.OnSelectRecycle();
				break;
			case BagFunType.Synthesis:
				_item.IsSelecting = true;
				// In synthesis mode the choice is handed to the OnSelectItem listener.
				if (GameCenter.inventoryMng.OnSelectItem != null) GameCenter.inventoryMng.OnSelectItem(info);
				break;
			default:
				// Any other bag function just highlights. The tooltip also needs bag mode and a
				// Normal or BAG_PACK bag.
				_item.IsSelecting = true;
				// 背包里的物品：提示框带使用、出售按钮
				if (curBag != null && IsNormalBag) ToolTipMng.ShowEquipmentTooltip(info, ItemActionType.USE, ItemActionType.SELL, ItemActionType.None, _item.gameObject);
				break;
		}
	}

	/// <summary>按回收表刷新各格子的回收标记（只在回收模式下显示）</summary>
	protected void SyncRecycleMarks()
	{
		// Outside recycle mode every mark is turned off, even if the dictionary still holds items.
		bool recycleMode = curBagType == BagFunType.Recycle;
		foreach (ItemUI item in girdDic.Values)
		{
			item.SetRecycleMark(recycleMode && item.EQInfo != null && GameCenter.inventoryMng.recycleDictionary.ContainsKey(item.EQInfo.InstanceID));
		}
	}
}
