/*
 * Client-side state for a hero challenge mode. It registers handlers for two server messages,
 * tracks the current wave, difficulty, stage progress and remaining challenge times, and sends
 * action requests back to the server. Server replies update these fields, refresh the per-stage
 * entries in infoDic and raise Action events that other code subscribes to. The stage loops read
 * infoDic by keys 1 through Count. Handlers are registered through CreateNew, which re-registers
 * them on an existing instance.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;
using System;

public class HeroKillerMng
{
	/// <summary>
	/// Keyed by stage LocalID. The loops in UpdatePlayerData and UpdateMonsterState read keys
	/// 1..Count, so they need contiguous keys starting at 1; only JugementRemainMonster checks
	/// ContainsKey first.
	/// </summary>
	public Dictionary<int, HeroKillerInfo> infoDic = new Dictionary<int, HeroKillerInfo>();
	public HeroKillerPlayerInfo playerInfo;
	public List<HeroKillerPlayerInfo> merceneryList = new List<HeroKillerPlayerInfo>();
	public HeroKillerPlayerInfo curMercenery;

	/// <summary>
	/// Number of cleared stages. It is set from the server's mission value and incremented on each
	/// continue prompt.
	/// </summary>
	protected int curProcess;
    /// <summary>
    /// Reset to 1 by Init and UnRegist, then overwritten by the wave and difficulty message;
    /// together they select the HeroDekaronRef config.
    /// </summary>
    protected int curCheckpoint = 1;
    protected int curLevDiff = 1;

    public Action OnNewHeroChanllengeEvent;
    public Action GetServerDataEvent;
    public Action InitMonsterSuccessEvent;

	public bool isHeroKillMap;
	public int heroKillMapID;
	public Action<HeroKillerInfo> GoToKillMonsterEvent;
	public Action SetCurMerceneryEvent;

	public List<EquipmentInfo> rewardList = new List<EquipmentInfo> ();
	/// <summary>
	/// Remaining times from the server. With the fixed maximum of 2 and times = 1,
	/// RemainReloadTimes reads "1/2" and the function tip gets progress 2 - 1 = 1 of 2.
	/// </summary>
	protected int curChallengeTime;
	protected int maxChallengeTime=2;
	protected bool gameBegin;
	public Action ReloadEvent;

	/// <summary>
	/// A new instance is created only when none exists. Otherwise the existing one has its handlers
	/// removed and added again, so each handler is registered once, and its checkpoint and
	/// difficulty are reset to 1, while infoDic, curProcess and the lists are kept.
	/// </summary>
	public static HeroKillerMng CreateNew (MainPlayerMng _mng)
	{
		if (GameCenter.heroKillerMng == null) {
			HeroKillerMng mng = new HeroKillerMng ();
			mng.Init (_mng);
			return mng;
		} else {
			GameCenter.heroKillerMng.UnRegist (_mng);
			GameCenter.heroKillerMng.Init (_mng);
			return GameCenter.heroKillerMng;
		}
	}

	/// <summary>
	/// UnRegist must pass the same message ids and the same method delegates to remove these
	/// registrations.
	/// </summary>
	protected void Init (MainPlayerMng _mng)
	{
		MsgHander.Regist (54293, S2C_GetHeroChanllengeData);
		MsgHander.Regist (0xe118, S2C_AskContinueKill);
        curCheckpoint = 1;
        curLevDiff = 1;
	}

	protected void UnRegist (MainPlayerMng _mng)
	{
		MsgHander.UnRegist (54293, S2C_GetHeroChanllengeData);
		MsgHander.UnRegist (0xe118, S2C_AskContinueKill);
        curCheckpoint = 1;
        curLevDiff = 1;
	}

    public int CurCheckpoint
    {
        get { return curCheckpoint; }
    }

    public int CurLevDiff
    {
        get { return curLevDiff; }
    }

	void S2C_GetHeroChanllengeData (Pt pt)
	{
		// Messages of any other type fail the cast and are ignored.
		pt_hero_challenge_info_d415 info = pt as pt_hero_challenge_info_d415;
		if (info != null) {
            curCheckpoint = (int)info.hero_challenge_wave;
            curLevDiff = (int)info.hero_challenge_difficulty;
            Debug.Log("关数：" + curCheckpoint + "    难度： " + curLevDiff);
            if (null != OnNewHeroChanllengeEvent)
                OnNewHeroChanllengeEvent();
		}
	}

    #region  客户端请求 挑战列表
    public void C2S_RequestHeroData()
    {
        pt_action_d002 pt = new pt_action_d002() { action = (int)ServerMsgFlag.GET_HERO_LIST };
        NetMsgMng.SendMsg(pt);
    }
    #endregion
    #region 进入/退出 挑战副本难度
    /// <summary>
    /// 进入/退出副本难度等级
    /// </summary>
	public void C2S_RequestChanllenge (List<uint> list,int sceneId)
	{
		pt_join_hero_challenge_d416 pt = new pt_join_hero_challenge_d416 ();
		// The scene id is stored on the global instance before the join request is sent with a
		// fresh sequence id.
		GameCenter.heroKillerMng.heroKillMapID = sceneId;
        pt.hero_challenge_id_list = list;
        pt.seq = NetMsgMng.CreateNewSerializeID();
		NetMsgMng.SendMsg (pt);
	}
    #endregion

    public HeroDekaronRef HeroDekaronRef
    {
        get
        {
            // Looked up again on every read from the current checkpoint and difficulty; nothing is
            // cached.
            return ConfigMng.Instance.GetHeroDekaronRef(CurCheckpoint, CurLevDiff);
        }
    }

	/// <summary>
	/// Only Level and FightValue go to playerInfo. A Level change also passes the new level to
	/// every stage entry.
	/// </summary>
	public void UpdatePlayerData (ActorBaseTag tag, int value, bool _fromAbility)
	{
		if (playerInfo != null) {
			if (tag == ActorBaseTag.Level || tag == ActorBaseTag.FightValue) {
				playerInfo.UpdatePlayerData (tag, value);
			}
		}

        
		if (tag == ActorBaseTag.Level) {
			for (int i = 0; i < infoDic.Count; i++) {
				infoDic [i + 1].UpdateMonsterState (value);
			}
		}
	}

	/// <summary>
	/// Only the HP limit is forwarded; other properties are ignored.
	/// </summary>
	void RefreshPropDate (ActorPropertyTag tag, int value, bool _fromAbility)
	{
		if (playerInfo != null) {
			if (tag == ActorPropertyTag.HPLIMIT) {
				playerInfo.UpdatePlayerMaxHp (value);
			}
		}
	}

	/// <summary>
	/// Progress is set and pushed to the stages first, then times and the function tip, then HP.
	/// Master HP is applied only when hp &gt; 0, and servant HP only for ids found in
	/// merceneryList. At progress 0 or less, infoDic is rebuilt from config and
	/// InitMonsterSuccessEvent fires before GetServerDataEvent.
	/// </summary>
	protected void S2C_GetServerData (Pt _pt)
	{
		pt_ret_hero_challenge_e117 info = _pt as pt_ret_hero_challenge_e117;
		curProcess = (int)info.mission;
		UpdateMonsterState (curProcess);
		curChallengeTime = info.times;
        GameCenter.mainPlayerMng.UpdateFunProcess(FunctionTipTag.HeroBattle, maxChallengeTime - curChallengeTime, maxChallengeTime);
		if (playerInfo != null) {
			if (info.hp > 0) {
				playerInfo.UpdatePlayertCurHp ((int)info.hp, (int)info.maxhp);
			}
		}
		for (int i = 0; i < info.entourages.Count; i++) {
			int _id = (int)info.entourages [i].id;
			int _curHp = (int)info.entourages [i].hp;
			HeroKillerPlayerInfo _info = merceneryList.Find ((HeroKillerPlayerInfo temp) => {
				return temp.id == _id;
			});
			if (_info != null) {
				_info.UpdateServantCurHp (_curHp);
			}
		}
		if (curProcess <= 0) {
			InitInfoDic (GameCenter.mainPlayerMng);
			if (InitMonsterSuccessEvent != null) {
				InitMonsterSuccessEvent ();
			}
		}
		if (null != GetServerDataEvent) {
			GetServerDataEvent ();
		}
	}

	protected void UpdateMonsterState (int _curProcess)
	{
		for (int i = 0; i < infoDic.Count; i++) {
			HeroKillerInfo _info = infoDic [i + 1];
			_info.UpdateServerData (_curProcess);
		}
	}

	/// <summary>
	/// Counts one more cleared stage locally and replaces rewardList with the drops as preview
	/// items before switching to the continue UI.
	/// </summary>
	protected void S2C_AskContinueKill (Pt _pt)
	{
		curProcess++;
		rewardList.Clear ();
		pt_req_continue_hc_e118 pt = _pt as pt_req_continue_hc_e118;
		for (int i = 0; i < pt.drops.Count; i++) {
			int _prototypeid = (int)pt.drops [i].type;
			int _num = (int)pt.drops [i].num;
			rewardList.Add (new EquipmentInfo (_prototypeid, _num, EquipmentBelongTo.PREVIEW));
		}

		GameCenter.uIMng.SwitchToUI (GUIType.HEROKILLERCONTINUE);
	}

	public void C2S_AskMonsterData ()
	{
		pt_action_d002 pt = new pt_action_d002 () { action = (int)ServerMsgFlag.HERO_REQ_MONSTER_DATA };
		NetMsgMng.SendMsg (pt);
	}

	/// <summary>
	/// Nothing happens when no times remain. If any stage is still Live, the reload request waits
	/// in the callback of client message 130, which also raises ReloadEvent; otherwise it is sent
	/// at once without raising ReloadEvent.
	/// </summary>
	public void C2S_Reload ()
	{
		if (curChallengeTime <= 0) {
			return;
		}
		if (JugementRemainMonster ()) {
			GameCenter.messageMng.AddClientMsg (130, (object[] a) => {
				pt_action_d002 pt = new pt_action_d002 () { action = (int)ServerMsgFlag.HERO_REQ_RELOAD_MONSTER };
				NetMsgMng.SendMsg (pt);
				if (null != ReloadEvent) {
					ReloadEvent ();
				}
			});
		} else {
			pt_action_d002 pt = new pt_action_d002 () { action = (int)ServerMsgFlag.HERO_REQ_RELOAD_MONSTER };
			NetMsgMng.SendMsg (pt);
		}
	}


	/// <summary>
	/// Returns true at the first existing key from 1 to Count whose monster is Live.
	/// </summary>
	protected bool JugementRemainMonster ()
	{
		for (int i = 0; i < infoDic.Count; i++) {
			if (infoDic.ContainsKey (i + 1) && infoDic [i + 1].monsterState == HeroKillerInfo.MonsterState.Live) {
				return true;
			}
		}
		return false;
	}


	public void C2S_AskContinueKill ()
	{
		pt_action_d002 pt = new pt_action_d002 () { action = (int)ServerMsgFlag.HERO_CONTINUE_REQ_KILL };
		NetMsgMng.SendMsg (pt);
	}

	public void SetIsHeroKillMap (bool _flag)
	{
		isHeroKillMap = _flag;
	}

	/// <summary>
	/// Only stage 1 or stages up to one past the cleared count pass; with curProcess = 2, LocalIDs
	/// 1, 2 and 3 pass. When JugeActionIsLegal returns false, the request is sent here; otherwise
	/// sending is left to the callback handed to it.
	/// </summary>
	public void S2C_GoToKillMonster (HeroKillerInfo _info)
	{
		if (_info == null) {
			Debug.LogError ("_info=null");
			return;
		}
		if (_info.LocalID != 1 && _info.LocalID > curProcess + 1) {
			return;
		}
		bool flag = GameCenter.dartMng.JugeActionIsLegal (() => {
			pt_action_int_d003 _pt = new pt_action_int_d003 () { action = (int)ServerMsgFlag.HERO_GOTO_KILL, data = (ulong)_info.DungeonID };
			NetMsgMng.SendMsg (_pt);
		});
		if (!flag) {
			pt_action_int_d003 _pt = new pt_action_int_d003 () { action = (int)ServerMsgFlag.HERO_GOTO_KILL, data = (ulong)_info.DungeonID };
			NetMsgMng.SendMsg (_pt);
		}
	}

	/// <summary>
	/// Runs on the client only. Dead and NoOneKillMe stages are dropped, and any other state is
	/// handed to GoToKillMonsterEvent subscribers.
	/// </summary>
	public void GoToKillMonster (HeroKillerInfo _info)
	{
		if (_info == null) {
			Debug.LogError ("_info=null");
			return;
		}
		if (_info.monsterState == HeroKillerInfo.MonsterState.Dead) {
			return;
		}
		if (_info.monsterState == HeroKillerInfo.MonsterState.NoOneKillMe) {
			return;
		}
		if (null != GoToKillMonsterEvent) {
			GoToKillMonsterEvent (_info);
		}
	}

	public HeroKillerPlayerInfo GetHeroKillerPlayerInfo (HeroKillerPlayerInfo.PlayerType _type)
	{
		switch (_type) {
		case HeroKillerPlayerInfo.PlayerType.Master:
			return playerInfo;
		case HeroKillerPlayerInfo.PlayerType.Servant:
			return curMercenery;
		default:
			return null;
		}
	}

	public void OpenShop ()
	{
		GameCenter.uIMng.SwitchToUI (GUIType.HEROMALL);
	}

	/// <summary>
	/// Entries are built at the player's current level. Existing LocalIDs are overwritten, and keys
	/// missing from the config table stay in the dictionary.
	/// </summary>
	protected void InitInfoDic (MainPlayerMng _mng)
	{
		FDictionary data = ConfigMng.Instance.GetHerosChallengeRefTable ();

		foreach (HerosChallengeRef item in data.Values) {
			HeroKillerInfo info = new HeroKillerInfo (item, _mng.MainPlayerInfo.Level);
			if (info != null) {
				if (infoDic.ContainsKey (info.LocalID)) {
					infoDic [info.LocalID] = info;
				} else {
					infoDic.Add (info.LocalID, info);
				}
			}
		}
	}


	public string RemainReloadTimes {
		get {
			return curChallengeTime + "/" + maxChallengeTime;
		}
	}

	public bool RemainTimesIsEnough {
		get {
			return curChallengeTime > 0;
		}
	}

	/// <summary>
	/// One-based index of the next stage. ChallengeProcess below shows cleared stages over the
	/// entry count, for example "2/5".
	/// </summary>
	public int CurProcess {
		get { return curProcess + 1; }
	}

	public string ChallengeProcess {
		get {
			int max = infoDic.Count;
			return curProcess + "/" + max;
		}
	}

	public bool GameBegin {
		get {
			return curProcess >= 1;
		}
	}
}
