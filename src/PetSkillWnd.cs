/*
 * Pet skill page: on open it asks petMng for the pet list, lists every pet in PetDic as a
 * PetItemUI row, keeps one chosen pet in petMng.CurChosePet, and shows that pet's skill books in
 * the four slots. Refresh reruns when OnGetPetEvent fires; ShowSkills alone reruns on OnReturnUse
 * and on each row click.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 宠物界面（NPetWnd）的幻兽技能页（SubGUIType.PETSKill）：列出服务端幻兽列表里的每只（PetItemUI），
/// 点选一只即选中它（PetMng.CurChosePet）并显示它的技能书栏（PetSkillRim，空栏上锁，边框按技能书品质）
/// </summary>
public class PetSkillWnd : SubWnd
{
	public UIGrid petGrid;
	public UILabel petNameLab;
	public PetSkillRim[] skills = new PetSkillRim[4];

	protected List<PetItemUI> items = new List<PetItemUI>();

	protected override void OnOpen()
	{
		base.OnOpen();
		// The request goes out first, so this Refresh draws whatever PetDic already holds;
		// OnGetPetEvent triggers later redraws.
		GameCenter.petMng.C2S_AskPetList();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.petMng.OnGetPetEvent += Refresh;
			GameCenter.petMng.OnReturnUse += ShowSkills;
		}
		else
		{
			GameCenter.petMng.OnGetPetEvent -= Refresh;
			GameCenter.petMng.OnReturnUse -= ShowSkills;
		}
	}

	void Refresh()
	{
		int idx = 0;
		foreach (PetInfo info in GameCenter.petMng.PetDic.Values)
		{
			// A row is instantiated only when the pool has none at this index; existing rows are
			// reused.
			if (idx == items.Count)
			{
				GameObject go = Instantiate(exResources.GetPrefab(typeof(PetItemUI)));
				go.transform.parent = petGrid.transform;
				go.SetActive(true);
				items.Add(go.GetComponent<PetItemUI>());
			}
			items[idx++].SetData(info, OnClickPet);
		}
		petGrid.Reposition();
		// 没选过时选出战中的幻兽，没有出战的选第一只
		PetInfo chosen = GameCenter.petMng.CurChosePet;
		// Reselects when nothing is chosen or when the chosen object is not the one GetPetInfoById
		// returns for its Prof, and only if there is at least one pet.
		if ((chosen == null || GameCenter.petMng.GetPetInfoById(chosen.Prof) != chosen) && GameCenter.petMng.PetDic.Count > 0)
		{
			chosen = GameCenter.petMng.CurPetInfo;
			// Falls back to the first pet in dictionary order when CurPetInfo is null.
			if (chosen == null) foreach (PetInfo info in GameCenter.petMng.PetDic.Values) { chosen = info; break; }
			GameCenter.petMng.CurChosePet = chosen;
		}
		ShowSkills();
	}

	void OnClickPet(GameObject _go)
	{
		// Reads the PetInfo from the clicked row's listener parameter; anything else yields null,
		// and ShowSkills then shows all slots empty.
		GameCenter.petMng.CurChosePet = UIEventListener.Get(_go).parameter as PetInfo;
		// Raises OnChosePet so other listeners see the new choice before this page redraws its
		// slots.
		if (GameCenter.petMng.OnChosePet != null) GameCenter.petMng.OnChosePet();
		ShowSkills();
	}

	void ShowSkills()
	{
		PetInfo pet = GameCenter.petMng.CurChosePet;
		petNameLab.text = pet == null ? string.Empty : "[b]" + pet.Name;
		for (int i = 0; i < skills.Length; i++)
		{
			// A slot gets no book when there is no pet, no skill list, or the index is past the
			// list's end.
			pet_skill_books book = pet != null && pet.SkillList != null && i < pet.SkillList.Count ? pet.SkillList[i] : null;
			// A book ID of 0 counts as an empty slot, so the config lookup runs only for nonzero
			// IDs.
			EquipmentRef bookRef = book == null || book.book == 0 ? null : ConfigMng.Instance.GetEquipmentRef((int)book.book);
			if (bookRef == null)
			{
				// Empty or unconfigured slots are set inactive with the blue rim.
				skills[i].SetActive(RimColor.Bule, false);
				continue;
			}
			// Rim by book quality: 5 or above orange, exactly 4 purple, anything lower blue;
			// quality 3 gives blue.
			skills[i].SetActive(bookRef.quality >= 5 ? RimColor.Orange : (bookRef.quality == 4 ? RimColor.Purple : RimColor.Bule), true);
			skills[i].petSkillIcon.spriteName = bookRef.item_res;
			skills[i].skillName.text = "[b]" + bookRef.name;
			skills[i].skillProp.text = "[b]" + bookRef.des;
		}
	}
}
