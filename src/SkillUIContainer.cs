/*
 * RefreshItems reuses existing slots by index, copies the template only when more skills are
 * needed and destroys the surplus at the end. After each refresh the items list therefore matches
 * the sorted key order one to one. Each created slot routes its selection to OnSelectSkillUI. That
 * method passes it first to OnSelectItemEvent and then to the skill manager's event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能列表：每个技能一格（由 template 复制），选中的格子通过 OnSelectItemEvent 和 skillMng.SelectSkillUIEvent 传出
/// </summary>
public class SkillUIContainer : MonoBehaviour
{
	/// <summary>格子模板，本身不显示</summary>
	public SkillUI template;
	public UIExGrid grid;
	public Action<SkillUI> OnSelectItemEvent;

	List<SkillUI> items = new List<SkillUI>();

	/// <summary>按技能编号顺序显示全部技能，多余的格子删掉</summary>
	public void RefreshItems(Dictionary<int, SkillInfo> _skills)
	{
		// Without a template nothing is built or cleared.
		if (template == null) return;
		template.gameObject.SetActive(false);
		// A null dictionary is treated as empty, which removes every slot.
		List<int> ids = _skills == null ? new List<int>() : new List<int>(_skills.Keys);
		ids.Sort();
		Transform parent = grid != null ? grid.transform : transform;
		for (int i = 0; i < ids.Count; i++)
		{
			if (items.Count <= i)
			{
				GameObject go = Instantiate(template.gameObject);
				// New slots go under the grid when one is set, otherwise under this container.
				go.transform.parent = parent;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				go.SetActive(true);
				SkillUI ui = go.GetComponent<SkillUI>();
				ui.OnSelectEvent = OnSelectSkillUI;
				items.Add(ui);
			}
			items[i].FillInfo(_skills[ids[i]]);
		}
		while (items.Count > ids.Count)
		{
			Destroy(items[items.Count - 1].gameObject);
			items.RemoveAt(items.Count - 1);
		}
		// Lays out the grid again after slots were added or removed.
		if (grid != null) grid.Reposition();
	}

	void OnSelectSkillUI(SkillUI _ui)
	{
		if (OnSelectItemEvent != null) OnSelectItemEvent(_ui);
		if (GameCenter.skillMng != null && GameCenter.skillMng.SelectSkillUIEvent != null) GameCenter.skillMng.SelectSkillUIEvent(_ui);
	}
}
