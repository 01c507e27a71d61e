/*
 * Keeps a single subscription to the shown entourage's state event. UpdataInfo moves the
 * subscription from the old info to the new one, and unbinding removes it and closes the property
 * panel. Rows are cloned from the hidden template and reused by index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 随从界面的羁绊页：列出当前随从的全部羁绊（由 itemTemplate 复制），旁边的属性栏（EntouragePropWnd）
/// 列出随从当前的生命与各项属性；随从状态更新时两者都刷新
/// </summary>
public class EntourageFettersWnd : SubWnd
{
	public UIGrid grid;
	public EntourageFetterItem itemTemplate;
	public EntouragePropWnd propWnd;

	protected EntourageInfo curInfo;
	protected List<EntourageFetterItem> items = new List<EntourageFetterItem>();

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (!_bind && curInfo != null) curInfo.OnStateUpdata -= Refresh;
		if (!_bind && propWnd != null) propWnd.CloseUI();
	}

	public void UpdataInfo(EntourageInfo _info)
	{
		if (curInfo != null) curInfo.OnStateUpdata -= Refresh;
		curInfo = _info;
		if (curInfo != null) curInfo.OnStateUpdata += Refresh;
		Refresh();
		if (propWnd != null && curInfo != null)
		{
			propWnd.CloseUI();
			propWnd.UpdataInfo(curInfo);
			propWnd.OpenUI();
		}
	}

	void Refresh()
	{
		if (curInfo == null || itemTemplate == null) return;
		itemTemplate.gameObject.SetActive(false);
		List<FiliationRef> list = ConfigMng.Instance.GetFiliationListRef(curInfo.ConfigID);
		// Clones go under the grid, or under the template's parent when no grid is set.
		Transform parent = grid != null ? grid.transform : itemTemplate.transform.parent;
		for (int i = 0; i < list.Count; i++)
		{
			if (items.Count <= i)
			{
				GameObject go = Instantiate(itemTemplate.gameObject);
				go.transform.parent = parent;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				items.Add(go.GetComponent<EntourageFetterItem>());
			}
			items[i].gameObject.SetActive(true);
			items[i].SetData(curInfo, list[i]);
		}
		// Rows past the current list length are hidden rather than destroyed, so they can be
		// reused.
		for (int i = list.Count; i < items.Count; i++) items[i].gameObject.SetActive(false);
		if (grid != null) grid.Reposition();
	}
}
