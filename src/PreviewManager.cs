/*
 * Two jobs share this class. Viewing another player: C2S_AskOPCPreview sends action 1012 with the
 * player ID, and four handlers registered in the constructor store the equipment, mount, pet and
 * other replies, each raising OnGotCurAskOpcInfo, with the equipment reply also raising
 * OnGotCurAskPlayerInfo. Model preview: every TryPreview overload funnels into ShowModel, which
 * clears the previous preview, creates an empty named object under a root made on first use, and
 * points the given UITexture at one shared 512x512 texture. ClearModel undoes this, so only one
 * preview is tracked at a time.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 模型预览与查看其他玩家。
/// 预览：在预览根节点下放一个以预览内容命名的模型对象，并把预览图贴到界面的 UITexture（不绘制）。
/// 查看其他玩家：请求后服务端回复装备（d123）、坐骑（d176）、宠物（d177）与其他信息（d17e），各自存下并通知界面
/// </summary>
public class PreviewManager
{
	/// <summary>查看其他玩家的请求动作号（pt_action_int_d003，data 为玩家 ID）</summary>
	public const int ACTION_ASK_OPC_PREVIEW = 1012;

	/// <summary>收到被查看玩家的装备信息</summary>
	public Action OnGotCurAskPlayerInfo;
	/// <summary>收到被查看玩家的任一部分信息</summary>
	public Action OnGotCurAskOpcInfo;

	protected PlayerBaseInfo curAskPlayerInfo;
	protected MountInfo curOpcMountInfo;
	protected PetInfo curOpcPetInfo;
	protected List<other_usr_skill> skillList = new List<other_usr_skill>();
	protected List<lost_item_info> relicList = new List<lost_item_info>();
	protected List<entourage_info_list> entourageList = new List<entourage_info_list>();
	protected int furnace;
	protected int profOther;
	protected int atkOther;

	protected GameObject previewRoot;
	protected GameObject curModel;
	protected UITexture curTexture;
	protected Texture2D previewTexture;
	protected object curPreviewTarget;
	protected string curAnimName = string.Empty;

	public PlayerBaseInfo CurAskPlayerInfo { get { return curAskPlayerInfo; } }
	public MountInfo CurOpcMountInfo { get { return curOpcMountInfo; } }
	public PetInfo CurOpcPetInfo { get { return curOpcPetInfo; } }
	public List<other_usr_skill> SkillList { get { return skillList; } }
	public List<lost_item_info> RelicList { get { return relicList; } }
	public List<entourage_info_list> EntourageList { get { return entourageList; } }
	/// <summary>被查看玩家的熔炉值</summary>
	public int Furnace { get { return furnace; } }
	public int ProfOther { get { return profOther; } }
	public int AtkOther { get { return atkOther; } }
	/// <summary>当前预览的模型对象（没有预览时为 null）</summary>
	public GameObject CurModel { get { return curModel; } }
	public object CurPreviewTarget { get { return curPreviewTarget; } }
	public string CurAnimName { get { return curAnimName; } }

	public PreviewManager()
	{
		// Each ID is registered to the handler for the matching reply type; the four replies can
		// arrive in any order.
		MsgHander.Regist(53539, S2C_GotOpcEquip);
		MsgHander.Regist(53622, S2C_GotOpcMount);
		MsgHander.Regist(53623, S2C_GotOpcPet);
		MsgHander.Regist(53630, S2C_GotOpcOther);
	}

	#region 查看其他玩家
	public void C2S_AskOPCPreview(ulong _playerID)
	{
		pt_action_int_d003 msg = new pt_action_int_d003();
		msg.action = ACTION_ASK_OPC_PREVIEW;
		// The player ID travels in the data field of the generic action message.
		msg.data = _playerID;
		NetMsgMng.SendMsg(msg);
	}

	protected void S2C_GotOpcEquip(Pt _pt)
	{
		pt_usr_info_equi_d123 msg = _pt as pt_usr_info_equi_d123;
		if (msg == null) return;
		// Each equipment reply replaces the previously viewed player; OtherPlayerInfo builds its
		// equipment table on construction.
		curAskPlayerInfo = new OtherPlayerInfo(new PlayerBaseData(msg));
		// Only this reply raises both events; the other three raise only OnGotCurAskOpcInfo.
		if (OnGotCurAskPlayerInfo != null) OnGotCurAskPlayerInfo();
		if (OnGotCurAskOpcInfo != null) OnGotCurAskOpcInfo();
	}

	protected void S2C_GotOpcMount(Pt _pt)
	{
		pt_usr_info_mount_d176 msg = _pt as pt_usr_info_mount_d176;
		if (msg == null) return;
		curOpcMountInfo = new MountInfo(new MountData(msg));
		if (OnGotCurAskOpcInfo != null) OnGotCurAskOpcInfo();
	}

	protected void S2C_GotOpcPet(Pt _pt)
	{
		pt_usr_info_pet_d177 msg = _pt as pt_usr_info_pet_d177;
		if (msg == null) return;
		curOpcPetInfo = new PetInfo(new PetMngData(msg), (int)msg.use_pet);
		if (OnGotCurAskOpcInfo != null) OnGotCurAskOpcInfo();
	}

	protected void S2C_GotOpcOther(Pt _pt)
	{
		pt_usr_info_other_d17e msg = _pt as pt_usr_info_other_d17e;
		if (msg == null) return;
		profOther = (int)msg.prof;
		atkOther = (int)msg.atk;
		furnace = (int)msg.furnace;
		// These fields now refer to the message's own lists, replacing the earlier ones.
		skillList = msg.skill_list;
		relicList = msg.lost_item_list;
		entourageList = msg.entourage_list;
		if (OnGotCurAskOpcInfo != null) OnGotCurAskOpcInfo();
	}
	#endregion

	#region 模型预览
	public bool TryPreviewSinglePlayer(PlayerBaseInfo _info, UITexture _texture)
	{
		// Defaults to the worn equipment and the idle animation.
		return TryPreviewSinglePlayer(_info, _texture, null, ActorAnimFSM.EventType.Idle);
	}

	/// <summary>
	/// 穿着某件时装（配置 ID）的玩家
	/// </summary>
	public bool TryPreviewSinglePlayer(PlayerBaseInfo _info, UITexture _texture, int _cosmeticID)
	{
		if (_info == null) return false;
		// The model is named by profession and cosmetic ID: Prof 3 with cosmetic 12 gives
		// Player_3_Cosmetic_12.
		return ShowModel("Player_" + _info.Prof + "_Cosmetic_" + _cosmeticID, _info, _texture, ActorAnimFSM.EventType.Idle);
	}

	/// <summary>
	/// 穿着指定装备（null 为身上的装备）的玩家
	/// </summary>
	public bool TryPreviewSinglePlayer(PlayerBaseInfo _info, UITexture _texture, Dictionary<EquipSlot, EquipmentInfo> _equips, ActorAnimFSM.EventType _anim)
	{
		if (_info == null) return false;
		// A null table falls back to the worn equipment.
		Dictionary<EquipSlot, EquipmentInfo> equips = _equips ?? _info.EquipmentDictionary;
		// The name carries the item count: Prof 9 with 5 items gives Player_9_Equip_5, and 0 when
		// there is no table.
		return ShowModel("Player_" + _info.Prof + "_Equip_" + (equips == null ? 0 : equips.Count), _info, _texture, _anim);
	}

	public bool TryPreviewMount(MountInfo _info, UITexture _texture, ActorAnimFSM.EventType _anim)
	{
		if (_info == null) return false;
		return ShowModel("Mount_" + _info.ConfigID, _info, _texture, _anim);
	}

	public bool TryPreviewSingelEntourage(int _configID, UITexture _texture)
	{
		// The stored target is the boxed config ID rather than an info object.
		return ShowModel("Entourage_" + _configID, _configID, _texture, ActorAnimFSM.EventType.Idle);
	}

	public bool TryPreviewSingelEntourage(EntourageInfo _info, UITexture _texture)
	{
		if (_info == null) return false;
		return ShowModel("Entourage_" + _info.ConfigID, _info, _texture, ActorAnimFSM.EventType.Idle);
	}

	/// <summary>
	/// 怪物（配置 ID），_animName 为要停留的动画，null 为待机
	/// </summary>
	public bool TryPreviewSingelMonster(int _monsterID, UITexture _texture, PreviewConfigType _configType, string _animName = null)
	{
		bool ok = ShowModel("Monster_" + _monsterID + "_" + _configType, _monsterID, _texture, ActorAnimFSM.EventType.Idle);
		// A given animation name replaces the default idle name, and only after a successful show.
		if (ok && _animName != null) curAnimName = _animName;
		return ok;
	}

	public bool TryPreviewSingleEquipment(EquipmentInfo _info, UITexture _texture)
	{
		if (_info == null) return false;
		return ShowModel("Equipment_" + _info.EID, _info, _texture, ActorAnimFSM.EventType.Idle);
	}

	/// <summary>
	/// 清掉当前预览模型并从界面上取下预览图
	/// </summary>
	public void ClearModel()
	{
		// Unity destroys the object at the end of the frame, but the reference is dropped at once.
		if (curModel != null) UnityEngine.Object.Destroy(curModel);
		curModel = null;
		curPreviewTarget = null;
		curAnimName = string.Empty;
		// Only removes the texture if the UI still shows the preview texture, so one set there
		// since is kept.
		if (curTexture != null && curTexture.mainTexture == previewTexture) curTexture.mainTexture = null;
		curTexture = null;
	}

	protected bool ShowModel(string _name, object _target, UITexture _texture, ActorAnimFSM.EventType _anim)
	{
		// Clears first even when _texture is null, so a failed call still removes the old preview.
		ClearModel();
		if (_texture == null) return false;
		// Root and texture are made on first use and reused for every later preview.
		if (previewRoot == null) previewRoot = new GameObject("PreviewRoot");
		if (previewTexture == null) previewTexture = new Texture2D(512, 512);
		curModel = new GameObject(_name);
		curModel.transform.parent = previewRoot.transform;
		curPreviewTarget = _target;
		// Stored in lowercase, so EventType.Idle becomes idle.
		curAnimName = _anim.ToString().ToLower();
		curTexture = _texture;
		_texture.mainTexture = previewTexture;
		return true;
	}
	#endregion
}
