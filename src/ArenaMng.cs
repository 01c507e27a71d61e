/*
 * Keeps the client's arena state in step with the server. The C2S methods send action requests
 * through NetMsgMng, and the replies arrive at the S2C handlers that Init registers with
 * MsgHander. Each handler stores what it received in arenaData, recordList or record, then raises
 * the matching Action so listeners can refresh. The challenger list, the refresh reply and
 * CanChallenge all read or change fields of arenaData, so they depend on an arena reply having
 * filled it first. CreateNew pairs UnRegist with Init when it reuses an existing instance.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using st.net;
using UnityEngine;

public class ArenaMng
{
    /// <summary>
    /// recordList holds the raw entries from the last record reply; record holds one formatted line
    /// per entry, in the same order.
    /// </summary>
    protected List<arena_record> recordList = new List<arena_record>();
    protected List<string> record = new List<string>();
    protected ArenaData arenaData = null;
    public ArenaData ArenaData
    {
        get
        {
            return arenaData;
        }
    }

    /// <summary>
    /// CanChallenge falls back to this value when refreshTime is not zero; it is set only through
    /// the CanChallenge setter.
    /// </summary>
    protected bool canChallenge = false;       //竞技场是否可以刷新
    public Action OnGetArenaEvent;
    public Action OnChallengersChangeEvent;
    public Action OnGetRecordEvent;
    public Action OnRefreshSuccessEvent; // 刷新冷却
    protected bool isInArena = false;   //是否已经进入了竞技场
    /// <summary>
    /// In the reuse branch, UnRegist runs before Init, so the handlers are dropped and added again
    /// and the settings flags are reset.
    /// </summary>
    public static ArenaMng CreateNew(MainPlayerMng _main)
    {
        if (_main.campMng == null)
        {
            ArenaMng mng = new ArenaMng();
            mng.Init();
            return mng;
        }
        else
        {
            _main.arenaMng.UnRegist();    //注销网络协议
            _main.arenaMng.Init();
            return _main.arenaMng;
        }
    }
    void Init()
    {
        // Each id is bound to a handler that casts the packet to its own type; UnRegist lists the
        // same id-handler pairs to undo this.
        MsgHander.Regist(53802, S2C_GetArena);
        MsgHander.Regist(53803, S2C_ChallengersList);
        MsgHander.Regist(53804, S2C_RecordInfo);
        MsgHander.Regist(53805, S2C_RefreshSuccess);

        // UnRegist sets the same two flags, so both paths leave FirstOpen true and HereCurTime at
        // zero.
        GameCenter.systemSettingMng.FirstOpen = true;
        GameCenter.systemSettingMng.HereCurTime = 0;
    }
    void UnRegist()
    {
        MsgHander.UnRegist(53802, S2C_GetArena);
        MsgHander.UnRegist(53803, S2C_ChallengersList);
        MsgHander.UnRegist(53804, S2C_RecordInfo);
        MsgHander.UnRegist(53805, S2C_RefreshSuccess);

        GameCenter.systemSettingMng.FirstOpen = true;
        GameCenter.systemSettingMng.HereCurTime = 0;
    }
    #region S2C
    /// <summary>
    /// Replaces arenaData with a new object, so any reference held to the old ArenaData no longer
    /// sees updates.
    /// </summary>
    protected void S2C_GetArena(Pt _pt)
    {
        pt_arena_info_d22a info = _pt as pt_arena_info_d22a;
        if (info != null)
        {
            ArenaData data = new ArenaData(info);
            arenaData = data;
            if (OnGetArenaEvent != null)
            {
                OnGetArenaEvent();
            }
        }
        // Reports progress as challenges left out of 10: for example, a challengeNum of 3 reports
        // 7 of 10.
        GameCenter.mainPlayerMng.UpdateFunProcess(FunctionTipTag.Arena, 10 - arenaData.challengeNum, 10);
    }
    protected void S2C_RecordInfo(Pt _pt)
    {
        // Both lists are cleared before the cast, so a packet of another type still empties the
        // old history.
        recordList.Clear();
        record.Clear();
        pt_arena_record_info_d22c info = _pt as pt_arena_record_info_d22c;
        if (info != null)
        {
            for (int i = 0; i < info.records.Count; i++)
            {
                recordList.Add(info.records[i]);
            }
            // A sort of 0 uses the beChallenged template and puts the challenger's name in #0#;
            // any other sort uses myChallenge and puts the challenged name in #1#. In both cases
            // #2# gets chg_rank, so a chg_rank of 5 becomes "5".
            for (int i = 0; i < recordList.Count; i++)
            {
                if (recordList[i].sort == 0)
                {
                    record.Add(this.beChallenged.des.Replace("#0#", recordList[i].chall_name).Replace("#2#", recordList[i].chg_rank.ToString()));
                }
                else
                {
                    record.Add(this.myChallenge.des.Replace("#1#", recordList[i].challed_name).Replace("#2#", recordList[i].chg_rank.ToString()));
                }
            }
            if (OnGetRecordEvent != null)
            {
                OnGetRecordEvent();
            }
        }
    }
    protected void S2C_ChallengersList(Pt _pt)
    {
        pt_challenger_reflush_d22b info = _pt as pt_challenger_reflush_d22b;
        if (info != null)
        {
            // Challengers are copied only when arenaData exists, but the event still fires either
            // way.
            if (arenaData != null)
            {
                arenaData.enemyList.Clear();
                for (int i = 0; i < info.challengers.Count; i++)
                {
                    arenaData.enemyList.Add(info.challengers[i]);
                }
            }
            if (OnChallengersChangeEvent != null)
            {
                OnChallengersChangeEvent();
            }
        }
    }
    protected void S2C_RefreshSuccess(Pt _pt)
    {
        pt_arena_reflush_cd_d22d info = _pt as pt_arena_reflush_cd_d22d;
        if (info != null)
        {
            // Setting refreshTime to zero makes CanChallenge return true whatever canChallenge
            // holds.
            arenaData.refreshTime = 0;
            if (OnRefreshSuccessEvent != null)
            {
                OnRefreshSuccessEvent();
            }
        }
    }
    #endregion
    #region C2S
    /// <summary>
    /// Each request is a pt_action_d002 carrying only an action code; nothing is returned here, and
    /// any reply comes in through the registered S2C methods.
    /// </summary>
    public void C2S_AskArenaInfo()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 33;
        NetMsgMng.SendMsg(_pt);
    }
    public void C2S_RefreshChallengers()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 34;
        NetMsgMng.SendMsg(_pt);
    }
    public void C2S_AskRecord()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 35;
        NetMsgMng.SendMsg(_pt);
    }
    public void C2S_AskResetCD()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 36;
        NetMsgMng.SendMsg(_pt);
    }
    /// <summary>
    /// Uses pt_action_int_d003 instead, so the target's id can travel in data.
    /// </summary>
    public void C2S_AskChallenge(ulong _id)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = 37;
        _pt.data = _id;
        NetMsgMng.SendMsg(_pt);
    }
    #endregion
    #region PROPERTY
    /// <summary>
    /// Both templates are fetched from config on every access; they supply the text that
    /// S2C_RecordInfo fills in.
    /// </summary>
    protected ParaConfigRef myChallenge
    {
        get
        {
            return ConfigMng.Instance.GetParaRef(604);
        }
    }
    protected ParaConfigRef beChallenged
    {
        get
        {
            return ConfigMng.Instance.GetParaRef(605);
        }
    }
    public List<string> Record
    {
        get
        {
            return record;
        }
    }
    /// <summary>
    /// Returns true whenever refreshTime is zero and otherwise the last value set; it reads
    /// ArenaData, so it relies on an arena reply having arrived.
    /// </summary>
    public bool CanChallenge
    {
        get
        {
            if (ArenaData.refreshTime == 0)
            {
                return true;
            }
            return canChallenge;
        }
        set
        {
            canChallenge = value;
        }
    }
    public bool IsInArena
    {
        set
        {
            isInArena = value;
        }
        get
        {
            return isInArena;
        }
    }
    #endregion
}
