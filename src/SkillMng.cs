/*
 * Owns the main player's SkillInfo objects keyed by skill id. Init creates them from the
 * profession's skill config, and skill list packets update them in place. CreateNew reuses the
 * manager already on MainPlayerMng by unregistering and re-initialising it, so handlers and the
 * OnBaseUpdate subscription are not doubled. Requests go out as action packets, and replies update
 * skills or inscriptions, recompute the skill red point and raise UI events. Rune presets and
 * auto-cast flags live in PlayerPrefs under keys containing the player's server instance id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 主角技能：按职业配置建出全部技能，用服务器下发的等级与符文刷新；升级、解锁与装备符文、
/// 铭文开启与升级发给服务器；三套符文配置与技能自动释放开关存在本地
/// </summary>
public class SkillMng
{
	/// <summary>技能 ID → 技能（含未解锁的，等级 0）</summary>
	public Dictionary<int, SkillInfo> skillDic = new Dictionary<int, SkillInfo>();
	/// <summary>技能列表有更新</summary>
	public Action OnUpdateSkillList;
	/// <summary>学会新技能（等级从 0 变为大于 0）</summary>
	public Action<SkillInfo> OnGetNewSkill;
	/// <summary>军衔技能有更新</summary>
	public Action OnMilitarySkillEvent;
	/// <summary>界面上选中了一个技能</summary>
	public Action<SkillUI> SelectSkillUIEvent;
	/// <summary>选中了一个符文（符文 ID）</summary>
	public Action<int> SelectRuinEvent;
	/// <summary>开启了新铭文</summary>
	public Action OpenSkillInscriptionEvent;
	/// <summary>铭文升级</summary>
	public Action UpLevelSkillInscriptionEvent;

	protected SkillInfo curSkillInfo;
	protected SkillInscriptionInfo curSkillInscriptionInfo;
	protected MainPlayerMng father;
	/// <summary>
	/// Stays false until the first list arrives, so skills unlocked in the initial list are never
	/// reported as newly learned.
	/// </summary>
	protected bool gotSkillList;

	const int ACTION_SKILL_LIST = 1061;
	const int ACTION_SKILL_UP = 1062;
	const int ACTION_INSCRIPTION_UP = 1065;
	/// <summary>
	/// Bit 8 of the guide step, value 256.
	/// </summary>
	const int RUNE_GUIDE_BIT = 1 << 8;

	public static SkillMng CreateNew(MainPlayerMng _father)
	{
		// A new manager is only returned; this method does not assign it to _father.skillMng.
		if (_father.skillMng == null)
		{
			SkillMng mng = new SkillMng();
			mng.Init(_father);
			return mng;
		}
		// Unregistering first keeps Init's registrations and event subscription from being added
		// twice.
		_father.skillMng.UnRegist();
		_father.skillMng.Init(_father);
		return _father.skillMng;
	}

	protected void Init(MainPlayerMng _father)
	{
		father = _father;
		MsgHander.Regist(0xd01d, S2C_OnSkillList);
		MsgHander.Regist(0xd187, S2C_OnInscriptionInfo);
		MsgHander.Regist(0xd410, S2C_OnMilitarySkill);
		father.MainPlayerInfo.OnBaseUpdate += OnBaseUpdate;
		// Skills and the selection are rebuilt, so SkillInfo objects held from before a re-init
		// stop receiving updates.
		skillDic.Clear();
		curSkillInfo = null;
		gotSkillList = false;
		curSkillInscriptionInfo = new SkillInscriptionInfo();
		// Skills outside the profession list can still be added later from a skill list packet, if
		// they have config.
		List<SkillMainConfigRef> list = ConfigMng.Instance.GetProfSkillList(father.MainPlayerInfo.Prof);
		if (list != null)
		{
			for (int i = 0; i < list.Count; i++)
				skillDic[list[i].skillId] = new SkillInfo(list[i]);
		}
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd01d, S2C_OnSkillList);
		MsgHander.UnRegist(0xd187, S2C_OnInscriptionInfo);
		MsgHander.UnRegist(0xd410, S2C_OnMilitarySkill);
		if (father != null) father.MainPlayerInfo.OnBaseUpdate -= OnBaseUpdate;
	}

	/// <summary>当前选中的技能，没选过时为 ID 最小的技能</summary>
	public SkillInfo CurSkillInfo
	{
		get
		{
			if (curSkillInfo == null && skillDic.Count > 0)
			{
				// Picks the lowest id; for example, keys 103, 101 and 102 give skill 101. Stays
				// null while skillDic is empty.
				List<int> ids = new List<int>(skillDic.Keys);
				ids.Sort();
				curSkillInfo = skillDic[ids[0]];
			}
			return curSkillInfo;
		}
		set { curSkillInfo = value; }
	}

	public SkillInscriptionInfo CurSkillInscriptionInfo
	{
		get { return curSkillInscriptionInfo; }
	}

	#region 协议
	/// <summary>请求技能数据，0 为全部</summary>
	public void C2S_SkillReq(int _skillID)
	{
		// The id travels as ulong data in a generic action packet.
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ACTION_SKILL_LIST, data = (ulong)_skillID });
	}

	public void C2S_SkillUp(int _skillID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ACTION_SKILL_UP, data = (ulong)_skillID });
	}

	/// <summary>符文操作，_action 为 BuySkillAction</summary>
	public void C2S_RoneAsk(int _skillID, int _runeID, int _action)
	{
		NetMsgMng.SendMsg(new pt_action_two_int_d012 { action = _action, data_One = (ulong)_skillID, data_Two = (ulong)_runeID });
	}

	/// <summary>开启或升级一条铭文（铭文 ID）</summary>
	public void C2S_InscriptionUp(int _inscriptionID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ACTION_INSCRIPTION_UP, data = (ulong)_inscriptionID });
	}

	/// <summary>
	/// 收到技能数据：就地刷新技能（界面持有的 SkillInfo 保持有效）；首次列表之后等级从 0 变为大于 0 的技能算新学会
	/// </summary>
	protected void S2C_OnSkillList(Pt _pt)
	{
		pt_usr_skill_list_d01d pt = _pt as pt_usr_skill_list_d01d;
		if (pt == null) return;
		List<SkillInfo> newSkills = new List<SkillInfo>();
		for (int i = 0; i < pt.skill_list.Count; i++)
		{
			other_usr_skill data = pt.skill_list[i];
			int id = (int)data.skill_id;
			SkillInfo info;
			// Unknown ids are added from config; ids without config are skipped silently.
			if (!skillDic.TryGetValue(id, out info))
			{
				SkillMainConfigRef cfg = ConfigMng.Instance.GetSkillMainConfigRef(id);
				if (cfg == null) continue;
				info = skillDic[id] = new SkillInfo(cfg);
			}
			// The old level is read before Update, so a change from 0 to above 0 can be detected.
			int oldLv = info.SkillLv;
			SkillServerData sd = new SkillServerData { id = id, Lv = (int)data.skill_lev, rune_use = (int)data.rune_id, rune_list = new List<int>() };
			for (int j = 0; j < data.rune_list.Count; j++)
				sd.rune_list.Add((int)data.rune_list[j]);
			info.Update(sd);
			if (gotSkillList && oldLv <= 0 && info.SkillLv > 0) newSkills.Add(info);
		}
		// The red point and the list event come before new-skill events, so handlers see the
		// refreshed list.
		gotSkillList = true;
		RefreshRedPoint();
		if (OnUpdateSkillList != null) OnUpdateSkillList();
		if (OnGetNewSkill != null)
		{
			for (int i = 0; i < newSkills.Count; i++) OnGetNewSkill(newSkills[i]);
		}
	}

	/// <summary>铭文等级：有铭文从 0 级变为开启时发开启事件，否则发升级事件</summary>
	protected void S2C_OnInscriptionInfo(Pt _pt)
	{
		pt_inscription_info_d187 pt = _pt as pt_inscription_info_d187;
		if (pt == null) return;
		bool opened = false;
		for (int i = 0; i < pt.inscription_list.Count; i++)
		{
			// Whether anything opened is decided before GetServerData applies the new levels,
			// since afterwards every Level is already updated. One entry going from 0 to above 0
			// makes the whole message an open event. Otherwise, even for an empty list, the
			// upgrade event fires.
			InscriptionConfigRef iref = curSkillInscriptionInfo.GetSkillInscriptionRef((int)pt.inscription_list[i].inscription_id);
			SkillInscriptionUIInfo info = iref == null ? null : curSkillInscriptionInfo.GetSkillInscriptionUIInfo(iref.skilid);
			if (info != null && info.Level <= 0 && pt.inscription_list[i].inscription_lev > 0) opened = true;
		}
		curSkillInscriptionInfo.GetServerData(pt);
		if (opened)
		{
			if (OpenSkillInscriptionEvent != null) OpenSkillInscriptionEvent();
		}
		else if (UpLevelSkillInscriptionEvent != null)
		{
			UpLevelSkillInscriptionEvent();
		}
	}

	protected void S2C_OnMilitarySkill(Pt _pt)
	{
		if (OnMilitarySkillEvent != null) OnMilitarySkillEvent();
	}
	#endregion

	#region 红点与引导
	protected void OnBaseUpdate(ActorBaseTag _tag, int _value, bool _fromAbility)
	{
		// Only level and coin changes matter, since those are what CanLearn compares.
		if (_tag == ActorBaseTag.Level || _tag == ActorBaseTag.Coin) RefreshRedPoint();
	}

	/// <summary>有可升级的技能或可解锁的符文时技能红点亮</summary>
	protected void RefreshRedPoint()
	{
		// Relies on father, so Init must have run first.
		bool red = CanGetNewRune();
		foreach (SkillInfo info in skillDic.Values)
		{
			if (info.CanLearn) red = true;
		}
		if (red) father.AddRedPoint(FunctionTipTag.Skill);
		else father.DeleteRedPoint(FunctionTipTag.Skill);
	}

	/// <summary>有未获得的进阶符文，技能等级已达解锁要求且解锁物品足够（或免费）</summary>
	public bool CanGetNewRune()
	{
		foreach (SkillInfo info in skillDic.Values)
		{
			if (info.SkillLv <= 0) continue;
			List<int> got = info.SkillRuneGet;
			List<int> pro = info.SkillProRune;
			for (int i = 0; i < pro.Count; i++)
			{
				if (pro[i] == 0 || got.Contains(pro[i])) continue;
				// Built only to read the rune's unlock config; haveGot plays no part here.
				RuneInfo rune = new RuneInfo(pro[i], false);
				if (rune.UnlockSkillLv > info.SkillLv) continue;
				// A price of 0 or less needs no item. Otherwise the inventory count of UnlockItem
				// must reach the price; for example, price 3 with 2 held keeps searching.
				if (rune.UnlockPrice <= 0 || GameCenter.inventoryMng.GetNumberByID(rune.UnlockItem) >= rune.UnlockPrice) return true;
			}
		}
		return false;
	}

	/// <summary>告诉服务器符文引导已做过（引导步骤的第 8 位）</summary>
	public void DoneRuneGuide()
	{
		int step = father.MainPlayerInfo.GuideStep;
		// Nothing is sent when the bit is already set. Otherwise the whole step is sent with bit 8
		// added; for example, step 5 sends 261.
		if ((step & RUNE_GUIDE_BIT) != 0) return;
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = 2009, data = (ulong)(step | RUNE_GUIDE_BIT) });
	}
	#endregion

	#region 本地设置
	/// <summary>当前符文配置序号在 PlayerPrefs 中的键（按角色区分）</summary>
	public string RuneConfigID
	{
		// Keys include the character's id, so presets of different characters on one device stay
		// apart.
		get { return "RuneConfig_" + father.MainPlayerInfo.ServerInstanceID; }
	}

	/// <summary>把当前各技能装备的符文存为第 _configID 套</summary>
	public void SetSkillConfig(int _configID)
	{
		List<string> items = new List<string>();
		foreach (SkillInfo info in skillDic.Values)
		{
			// Only unlocked skills are stored, as id:rune pairs joined by commas. For example,
			// skill 101 on rune 5 and skill 102 on rune 7 give "101:5,102:7".
			if (info.SkillLv > 0) items.Add(info.SkillID + ":" + info.SkillCurRune);
		}
		PlayerPrefs.SetString(RuneConfigID + "_" + _configID, string.Join(",", items.ToArray()));
	}

	/// <summary>
	/// 换成第 _configID 套：存的符文与当前不同且已获得的技能，请求装备并先在本地换上（之后 SetSkillConfig 存下的即为这一套）
	/// </summary>
	public void GetSkillConfig(int _configID)
	{
		string key = RuneConfigID + "_" + _configID;
		if (!PlayerPrefs.HasKey(key)) return;
		string[] items = PlayerPrefs.GetString(key).Split(',');
		for (int i = 0; i < items.Length; i++)
		{
			string[] pair = items[i].Split(':');
			int skillID, runeID;
			SkillInfo info;
			// Malformed entries are skipped. An empty saved string splits into one empty entry,
			// which fails here.
			if (pair.Length != 2 || !int.TryParse(pair[0], out skillID) || !int.TryParse(pair[1], out runeID)) continue;
			// Skills no longer known, or already on that rune, send nothing.
			if (!skillDic.TryGetValue(skillID, out info) || info.SkillCurRune == runeID) continue;
			List<int> got = info.SkillRuneGet;
			// Only obtained runes, base rune included, are requested.
			if (!got.Contains(runeID)) continue;
			C2S_RoneAsk(skillID, runeID, (int)BuySkillAction.EquipRune);
			// The local update keeps the current level and obtained list, so the UI shows the new
			// rune before any server reply.
			info.Update(new SkillServerData { id = skillID, Lv = info.SkillLv, rune_use = runeID, rune_list = got });
		}
	}

	protected string AutoKey(int _skillID)
	{
		return "SkillAuto_" + father.MainPlayerInfo.ServerInstanceID + "_" + _skillID;
	}

	/// <summary>技能是否自动释放（默认是）</summary>
	public bool GetAbilityIsAuto(int _skillID)
	{
		// A missing key defaults to 1, so skills auto-cast until switched off; any stored value
		// other than 1 means off.
		return PlayerPrefs.GetInt(AutoKey(_skillID), 1) == 1;
	}

	public void ChangeAutoUse(int _skillID, bool _auto)
	{
		PlayerPrefs.SetInt(AutoKey(_skillID), _auto ? 1 : 0);
	}
	#endregion
}
