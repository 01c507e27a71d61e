/*
 * Refresh rebuilds the learned-skill slots and the military-rank slot from scratch each time. It
 * runs when the window opens, and again on every skill-list or military-skill event from the skill
 * manager while the window is bound. HandEvent adds those two handlers when bound and removes the
 * same two when unbound.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能释放栏（寻路、关闭 NPC 对话、寻宝时由代码打开）：主角已学会的技能按 ID 顺序各占一格（符文图标，戴徽章时为徽章图标），
/// 空格隐藏；阵营正在使用的军衔技能一格（技能图标），没有时隐藏。技能列表或军衔技能更新时重填
/// </summary>
public class SkillReleaseWnd : GUIBase
{
	public TreatmentItem[] skillItems;
	public TreatmentItem militaryItem;

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.skillMng.OnUpdateSkillList += Refresh;
			GameCenter.skillMng.OnMilitarySkillEvent += Refresh;
		}
		else
		{
			GameCenter.skillMng.OnUpdateSkillList -= Refresh;
			GameCenter.skillMng.OnMilitarySkillEvent -= Refresh;
		}
	}

	protected void Refresh()
	{
		// Only skills with a level above zero count as learned. Sorting by SkillID fixes the slot
		// order, e.g. IDs 12, 5 and 9 fill the slots as 5, 9, 12.
		List<SkillInfo> learned = new List<SkillInfo>();
		foreach (SkillInfo info in GameCenter.skillMng.skillDic.Values)
			if (info.SkillLv > 0) learned.Add(info);
		learned.Sort((a, b) => a.SkillID.CompareTo(b.SkillID));
		for (int i = 0; i < skillItems.Length; i++)
		{
			// Slots past the learned count are hidden, and learned skills beyond the number of
			// slots get no slot.
			skillItems[i].gameObject.SetActive(i < learned.Count);
			if (i < learned.Count) skillItems[i].FillInfo(learned[i], new AbilityInstance(GameCenter.curMainPlayer, null, 0f));
		}
		// 军衔技能：阵营管理记下的正在使用的技能（收到军衔技能列表时选定）
		SkillMainConfigRef military = GameCenter.campMng.curChooseId == 0 ? null : ConfigMng.Instance.GetSkillMainConfigRef(GameCenter.campMng.curChooseId);
		// The slot is hidden when no skill is chosen (id 0) or when the config lookup returns
		// null.
		militaryItem.gameObject.SetActive(military != null);
		if (military == null) return;
		militaryItem.IsMilitaryIcon = true;
		militaryItem.FillInfo(new SkillInfo(military), null);
	}
}
