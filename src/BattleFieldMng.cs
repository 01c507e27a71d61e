/*
 * Keeps the client-side battlefield state. It registers handlers for server battle messages,
 * copies each packet's fields into properties and collections, and raises a matching System.Action
 * so views can redraw. CreateNew either builds an instance or, when GameCenter already holds one,
 * unregisters and re-registers that same instance and resets its counters. The ready-window
 * handlers share battleReadyMemList: one message clears it and opens the window, each teammate
 * message appends a uid, and the finish message clears it and releases the window. Outgoing
 * requests are small action packets sent through NetMsgMng.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;


/// <summary>
/// Plain class, not a MonoBehaviour; CreateNew is the construction path shown here.
/// </summary>
public class BattleFieldMng  {


    /// <summary>
    /// Returns null with an error log when no player manager is given. A newly built instance is
    /// returned but not stored here, so the caller has to assign it to GameCenter.battleFieldMng
    /// for the reuse branch to apply on later calls.
    /// </summary>
    static public BattleFieldMng CreateNew(MainPlayerMng _mng)
    {
        if (_mng == null)
        {
            Debug.LogError("主角管理类为空，构造BattleFieldMng失败，程序：李华");
            return null;
        }
        if (GameCenter.battleFieldMng == null)
        {
            BattleFieldMng temp = new BattleFieldMng();
            temp.Init(_mng);
            return temp;
        }
        else
        {
            // Handlers are removed before Init registers them again, so each message id maps to
            // this instance's handlers once rather than twice; UnRegist also empties the times,
            // ready and settlement collections.
            GameCenter.battleFieldMng.UnRegist(_mng);
            GameCenter.battleFieldMng.Init(_mng);
            return GameCenter.battleFieldMng;
        }
    }

    //次数
    #region battleTimesInfo
    protected FDictionary battleTimesDic = new FDictionary();
    public FDictionary BattleTimesDic
    {
        get { return battleTimesDic; }
    }
    /// <summary>
    /// Returns null for an unknown id, including before the first times message arrives or after
    /// UnRegist has cleared the dictionary.
    /// </summary>
    public BattleFieldInfo GetBattleTimesById(int _id)
    {
        if (battleTimesDic.ContainsKey(_id))
        {
            return battleTimesDic[_id] as BattleFieldInfo;
        }
         
        return null;
    }
    public System.Action OnBattleTimesDicUpdate;
    #endregion

    /// <summary>
    /// Registers ten server handlers and zeroes the settlement fields. The report, resource, flag,
    /// area and damage state is not reset here and keeps its values across a re-init.
    /// </summary>
    protected void Init(MainPlayerMng _mng)
    {
        //新协议
        MsgHander.Regist(57631, S2C_GotBattleUseTimes);
        MsgHander.Regist(57632, S2C_GotBattleReportInfo);
        MsgHander.Regist(57633, S2C_GotBattleSettlement);
        MsgHander.Regist(53825, S2C_GotBattleDamageInfo);

        MsgHander.Regist(54021, S2C_GotBattleAlx);
        MsgHander.Regist(54022, S2C_GotBattleFlag);
        MsgHander.Regist(57643, S2C_GotBattleFightOneArea);

        //组队
        MsgHander.Regist(53827, S2C_GetBattleReady);
        MsgHander.Regist(53828, S2C_TeammateReady);
        MsgHander.Regist(53829, S2C_SuccessEnter);


        BattleResult = BattleResult.None;
        BattleSettlementType = BattleReport.None;
        Complete = 0;
        Prevent = 0;
        SettlementRank = 0;
        KillUser = 0;
        KillContinue = 0;
        Score = 0;
        KillMonter = 0;
        KIllEnemyUser = 0;
        KillCaptain = 0;


    }

    /// <summary>
    /// Each call passes the same method group that Init registered, so the handlers of this
    /// instance are the ones removed. Besides the settlement fields, it clears the ready list, the
    /// times dictionary, and the settlement dictionary and list, but not battleDamageDic or
    /// battleDamageList.
    /// </summary>
    protected void UnRegist(MainPlayerMng _mng)
    {

        //新协议
        MsgHander.UnRegist(57631, S2C_GotBattleUseTimes);
        MsgHander.UnRegist(57632, S2C_GotBattleReportInfo);
        MsgHander.UnRegist(57633, S2C_GotBattleSettlement);
        MsgHander.UnRegist(53825, S2C_GotBattleDamageInfo);
        MsgHander.UnRegist(54021, S2C_GotBattleAlx);
        MsgHander.UnRegist(54022, S2C_GotBattleFlag);
        MsgHander.UnRegist(57643, S2C_GotBattleFightOneArea);


        MsgHander.UnRegist(53827, S2C_GetBattleReady);
        MsgHander.UnRegist(53828, S2C_TeammateReady);
        MsgHander.UnRegist(53829, S2C_SuccessEnter);


        battleReadyMemList.Clear();
        battleTimesDic.Clear();
        battleSettlementDic.Clear();
        battleSettlementList.Clear();
        BattleResult = BattleResult.None;
        BattleSettlementType = BattleReport.None;
        Complete = 0;
        Prevent = 0;
        SettlementRank = 0;
        KillUser = 0;
        KillContinue = 0;
        Score = 0;
        KillMonter = 0;
        KIllEnemyUser = 0;
        KillCaptain = 0;

    }

    /// <summary>
    /// The dictionary is cleared before the cast is checked, so a packet of the wrong type leaves
    /// it empty and no update event fires. When the list repeats a war id, only the first entry is
    /// kept. Example: wars with ids 3, 5, 3 give two entries, 3 and 5, and the second 3 is skipped.
    /// </summary>
    protected void S2C_GotBattleUseTimes(Pt _info)
    {
        pt_ret_war_times_e11f _pt = _info as pt_ret_war_times_e11f;
        battleTimesDic.Clear();
        if (_pt != null)
        {
            int len = _pt.wars.Count;
            if (len > 0)
            {
                for (int i = 0; i < len; ++i)
                {
                    war_info_list war = _pt.wars[i];
                    if (!battleTimesDic.ContainsKey((int)war.war_id))
                    {
                        battleTimesDic[(int)war.war_id] = new BattleFieldInfo(war);
                    }

                }
            }
            if (OnBattleTimesDicUpdate != null)
            {
                OnBattleTimesDicUpdate();
            }
        }
        else
        {
            Debug.LogError("战场剩余次数协议解析出错");
        }
    }

    //战场战斗信息
    #region battleReportData
    protected BattleReport battleReport;
    public BattleReport BattleReport
    {
        get { return battleReport; }
        set { battleReport = value; }
    }

    protected int campTwo = 0;
    public int CampTwo
    {
        get { return campTwo; }
        set { campTwo = value; }
    }

    protected int campThree = 0;
    public int CampThree
    {
        get { return campThree; }
        set { campThree = value; }
    }

    protected int playerPoint = 0;
    public int PlayerPoint
    {
        get { return playerPoint; }
        set { playerPoint = value; }
    }

    protected int killPlayer = 0;
    public int KillPlayer
    {
        get { return killPlayer; }
        set { killPlayer = value; }
    }

    protected int killRank = 0;
    public int KillRank
    {
        get { return killRank; }
        set { killRank = value; }
    }

    protected int continueKill = 0;
    public int ContinueKill
    {
        get { return continueKill; }
        set { continueKill = value; }
    }

    protected int curContinueKill = 0; //终结者
    public int CurContinueKill
    {
        get { return curContinueKill; }
        set { curContinueKill = value; }
    }

    protected int speed = 0; //战场速度，每分钟
    public int Speed
    {
        get { return speed; }
        set { speed = value; }
    }

    #endregion


    //组队相关（准备界面）
    #region battleReady
    protected List<ulong> battleReadyMemList = new List<ulong>();
    public List<ulong> BattleReadyMemList
    {
        get { return battleReadyMemList; }
    }
    public System.Action OnBattleReportUpdate;
    /// <summary>
    /// Receives the war id from the ready message; OnBattleTeamChangeEvent fires after each
    /// teammate uid is appended.
    /// </summary>
    public System.Action<int> OnBattleReadyEvent;
    public System.Action OnBattleTeamChangeEvent;
    #endregion




    //档位战阿拉希战场内的资源数
    #region alxResource
    protected AlxResource redResourceNum;
    public AlxResource RedResourceNum
    {
        get { return redResourceNum; } 
        set { redResourceNum = value; }
    }

    protected AlxResource blueResourceNum;
    public AlxResource BlueResourceNum
    {
        get { return blueResourceNum; } 
        set { blueResourceNum = value; }
    }

    public System.Action OnResourceNumUpdate;
    #endregion



    //战歌战场的抢夺对方的旗子情况
    #region FlagGrab
    protected int redCamp = 0;
    public int RedCamp
    {
        get { return redCamp; } 
        set { redCamp = value; }
    }
    /// <summary>
    /// Set only by flag status messages whose camp value is 11, while blueFlag is set only by camp
    /// value 12.
    /// </summary>
    protected FlagGrab redFlag;
    public FlagGrab RedFlagNum
    {
        get { return redFlag; } 
        set { redFlag = value; }
    }

    protected int blueCamp = 0;
    public int BlueCamp
    {
        get { return blueCamp; } 
        set { blueCamp = value; }
    }
    protected FlagGrab blueFlag;
    public FlagGrab BlueFlagNum
    {
        get { return blueFlag; } 
        set { blueFlag = value; }
    }

    public System.Action OnFlagNumUpdateEvent;
    #endregion




    //档位站点战的人物的区域
    #region FightOnePoint
    protected FightOnePointArea fightOneArea = FightOnePointArea.Green;
    public FightOnePointArea FightOneArea
    {
        get { return fightOneArea; } 
        set { fightOneArea = value; }
    }

    public System.Action OnFightOneAreaUpdate;
    #endregion




    //战场结算
    #region battleSettlement

    protected BattleResult battleResult;
    /// <summary>
    /// Set by S2C_GotBattleSettlement; both Init and UnRegist reset it to None together with the
    /// other settlement values below.
    /// </summary>
    public BattleResult BattleResult
    {
        get { return battleResult; }
        set { battleResult = value; }
    }

    protected BattleReport battleSettlementType;
    public BattleReport BattleSettlementType
    {
        get { return battleSettlementType; }
        set { battleSettlementType = value; }
    }

    protected int complete = 0;
    public int Complete
    {
        get { return complete; }
        set { complete = value; }
    }

    protected int prevent = 0;
    public int Prevent
    {
        get { return prevent; }
        set { prevent = value; }
    }

    protected int settlementRank = 0;
    public int SettlementRank
    {
        get { return settlementRank; }
        set { settlementRank = value; }
    }

    protected int killUser = 0;
    public int KillUser
    {
        get { return killUser; }
        set { killUser = value; }
    }

    protected int killContinue = 0;
    public int KillContinue
    {
        get { return killContinue; }
        set { killContinue = value; }
    }

    protected int score = 0;
    public int Score
    {
        get { return score; }
        set { score = value; }
    }

    protected int killMonter = 0;
    public int KillMonter
    {
        get { return killMonter; }
        set { killMonter = value; }
    }

    protected int killEnemyUser = 0;
    public int KIllEnemyUser
    {
        get { return killEnemyUser; }
        set { killEnemyUser = value; }
    }

    protected int killCaptain = 0;
    public int KillCaptain
    {
        get { return killCaptain; }
        set { killCaptain = value; }
    }

    protected FDictionary battleSettlementDic = new FDictionary();
    /// <summary>
    /// Reward preview items from the last settlement, rebuilt on each settlement message;
    /// battleSettlementDic is cleared alongside it but is not filled in this class.
    /// </summary>
    public List<EquipmentInfo> battleSettlementList = new List<EquipmentInfo>();
    public System.Action OnBattleSettlementUpdate;
    #endregion

    /// <summary>
    /// Copies the live scores and kill counts from the packet. The battlefield type is read from
    /// the config row for the packet id, so that id is expected to have a row in the battlefield
    /// table. In a Melee battlefield a nonzero current continue-kill value switches to the
    /// BATTLEFKILL window before listeners are notified; other types only update fields.
    /// </summary>
    protected void S2C_GotBattleReportInfo(Pt _info)
    {
        pt_ret_war_report_e120 _pt = _info as pt_ret_war_report_e120;
        if (_pt != null)
        {
            BattleReport = (BattleReport)ConfigMng.Instance.GetBattleFieldRef((int)_pt.id).wartype;
            CampTwo = (int)_pt.camp2score;
            CampThree = (int)_pt.camp3score;
            PlayerPoint = (int)_pt.usrscore;
            KillPlayer = _pt.usrkill;
            KillRank = _pt.killsort;
            ContinueKill = _pt.continuekill;
            CurContinueKill = _pt.curcontinuekill;
            Speed = _pt.speed;

            if (BattleReport == BattleReport.Melee)
            {
                if (CurContinueKill != 0)
                {
                    GameCenter.uIMng.SwitchToUI(GUIType.BATTLEFKILL);
                }
            }

            
            if (OnBattleReportUpdate != null)
            {
                OnBattleReportUpdate();
            }
            

        }
        else
        {
            Debug.LogError("战场的实时战斗信息协议解析出错");
        }
    }


    /// <summary>
    /// Both resource values are overwritten together from every packet, and then
    /// OnResourceNumUpdate fires.
    /// </summary>
    protected void S2C_GotBattleAlx(Pt _info)
    {
        pt_flag_count_d305 _pt = _info as pt_flag_count_d305;
        if (_pt != null)
        {
            RedResourceNum = (AlxResource)_pt.flag_count1;
            BlueResourceNum = (AlxResource)_pt.flag_count2;

            if (OnResourceNumUpdate != null)
            {
                OnResourceNumUpdate();
            }

        }
        else
        {
            Debug.LogError("阿拉希战场时的旗子占领情况协议解析出错");
        }
    }

    protected void S2C_GotBattleFlag(Pt _info)
    {
        // Only one camp's flag changes per message. A camp value other than 11 or 12 changes
        // neither flag but still raises OnFlagNumUpdateEvent.
        pt_flag_status_d306 _pt = _info as pt_flag_status_d306;
        if (_pt != null)
        {
            if (_pt.flag_camp == 11)
            {

                RedFlagNum = (FlagGrab)_pt.flag_status;
            }
            else if (_pt.flag_camp == 12)
            {

                BlueFlagNum = (FlagGrab)_pt.flag_status;
            }

            if (OnFlagNumUpdateEvent != null)
            {
                OnFlagNumUpdateEvent();
            }

        }
        else
        {
            Debug.LogError("战歌战场时的抢夺对面的旗子情况协议解析出错");
        }
    }

    protected void S2C_GotBattleFightOneArea(Pt _info)
    {
        pt_ret_war_usr_area_e12b _pt = _info as pt_ret_war_usr_area_e12b;
        if (_pt != null)
        {
            // The raw area number is cast to FightOnePointArea, and listeners are notified after
            // the new value is stored.
            FightOneArea = (FightOnePointArea)_pt.area;

            if (OnFightOneAreaUpdate != null)
            {
                OnFightOneAreaUpdate();
            }

        }
        else
        {
            Debug.LogError("站点1站场的人物所在区域情况协议解析出错");
        }
    }


    //战场组队相关
    #region BattleTeam相关函数
    protected void S2C_GetBattleReady(Pt _pt)
    {
        // Each ready message starts a fresh round. Earlier confirmations are dropped, the ready
        // window is switched to, and then the war id goes to listeners, so handlers run after the
        // window switch.
        pt_team_war_seq_d243 pt = _pt as pt_team_war_seq_d243;
        if (pt != null)
        {
            battleReadyMemList.Clear();
            GameCenter.uIMng.SwitchToUI(GUIType.BATTLEREADYWND);
            if (OnBattleReadyEvent != null)
            {
                OnBattleReadyEvent((int)pt.war_id);
            }
        }
    }

    protected void S2C_TeammateReady(Pt _pt)
    {
        pt_war_ready_notify_d244 pt = _pt as pt_war_ready_notify_d244;
        if (pt != null)
        {
            // Appends without checking membership, so BattleReadyMemList.Count counts messages
            // received rather than distinct teammates.
            battleReadyMemList.Add(pt.uid);
            if (OnBattleTeamChangeEvent != null)
            {
                OnBattleTeamChangeEvent();
            }
        }
    }

    protected void S2C_SuccessEnter(Pt _pt)
    {
        // Clears the ready list and releases the window. No event is raised, so listeners are not
        // told about the emptied list.
        pt_war_ready_finish_d245 pt = _pt as pt_war_ready_finish_d245;
        if (pt != null)
        {
            battleReadyMemList.Clear();
            GameCenter.uIMng.ReleaseGUI(GUIType.BATTLEREADYWND);
        }
    }

    #endregion


    protected void S2C_GotBattleSettlement(Pt _info)
    {
        // Both settlement collections are cleared and the settlement GUI is generated before the
        // cast is checked. A Fail result sets NeedStongWnd on the settlement manager.
        pt_war_over_e121 _pt = _info as pt_war_over_e121;
        battleSettlementDic.Clear();
        battleSettlementList.Clear();

        GameCenter.uIMng.GenGUI(GUIType.BATTLESETTLEMENT);

        if (_pt != null)
        {
            BattleResult = (BattleResult)_pt.result;

            if (BattleResult == BattleResult.Fail)
            {
                GameCenter.settlementMng.NeedStongWnd = true;
            }

            // An id of 0 means no battlefield type. An id missing from the config logs an error
            // and keeps the previous BattleSettlementType.
            if (_pt.id == 0)
            {
                BattleSettlementType = BattleReport.None;
            }
            else
            {
                BattleFieldRef config = ConfigMng.Instance.GetBattleFieldRef((int)_pt.id);
                if (config != null)
                {
                    BattleSettlementType = (BattleReport)config.wartype;
                }
                else
                {
                    Debug.LogError("战场表中找不到id为："+ (int)_pt.id +" 的配置。");
                }
               
            }
            Complete = (int)_pt.cpl;
            Prevent = (int)_pt.prev;
            SettlementRank = (int)_pt.killrank;
            KillUser = (int)_pt.usrkill;
            KillContinue = (int)_pt.continuekill;
            Score = (int)_pt.score;
            KillMonter = (int)_pt.killm;
            KIllEnemyUser = (int)_pt.killu;
            KillCaptain = (int)_pt.killc;

            // Each reward becomes a preview EquipmentInfo in packet order. Example: items (101, 2)
            // and (205, 1) give a two-element list, with 101 first.
            for (int i = 0; i < _pt.items.Count; ++i)
            {
                int id = (int)_pt.items[i].item_id;
                int num = (int)_pt.items[i].item_num;
                EquipmentInfo info = new EquipmentInfo(id, num, EquipmentBelongTo.PREVIEW);
                if (info != null)
                {
                    battleSettlementList.Add(info);
                }

            }

            if (OnBattleSettlementUpdate != null)
            {
                OnBattleSettlementUpdate();
            }
        }
        else
        {
            Debug.LogError("战场结算协议解析出错");
        }
    }

    //伤排序
    #region battleDamageInfo
    protected FDictionary battleDamageDic = new FDictionary();
    public List<BattleFieldInfo> battleDamageList = new List<BattleFieldInfo>();

    protected int selfDamage = 0;
    public int SelfDamage
    {
        get { return selfDamage; }
        set { selfDamage = value; }
    }

    public System.Action OnBattleDamageInfoUpdate;
    #endregion

    /// <summary>
    /// The damage window opens only for a valid packet, and it opens before the data is filled.
    /// Entries are keyed by rank and the first entry for a rank wins. battleDamageList holds the
    /// same objects in packet order, not sorted by rank. Example: ranks 2, 1, 2 give the list [rank
    /// 2, rank 1].
    /// </summary>
    protected void S2C_GotBattleDamageInfo(Pt _info)
    {
        pt_war_damage_rank_d241 _pt = _info as pt_war_damage_rank_d241;
        battleDamageDic.Clear();
        battleDamageList.Clear();
        if (_pt != null)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.DAMAGESTATISTICSWND);
            
            
            SelfDamage = _pt.my_damage;
            int len = _pt.damages.Count;
            if (len > 0)
            {
                for (int i = 0; i < len; ++i)
                {
                    war_damage war = _pt.damages[i];
                    if (!battleDamageDic.ContainsKey(war.rank))
                    {
                        battleDamageDic[war.rank] = new BattleFieldInfo(war);
                        battleDamageList.Add(battleDamageDic[war.rank] as BattleFieldInfo);
                    }

                }
            }
            if (OnBattleDamageInfoUpdate != null)
            {
                OnBattleDamageInfoUpdate();
            }

        }
        else
        {
            Debug.LogError("战场的伤害详细信息协议解析错误");
        }
    }


    //请求协议相关
    #region 新的请求协议
    public void C2S_RequestBattleUseNum()
    {
        // Action-only packet with no payload; the action code selects the server-side request.
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 8035;
        NetMsgMng.SendMsg(_pt);
    }


    /// <summary>
    /// _id travels as the packet's data field. IsAbandonBattleMatch sends the matching cancel for
    /// ids 1 through 5.
    /// </summary>
    public void C2S_RequestMatchBattle(ulong _id)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = 8026;
        _pt.data = _id;
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_CancleBattleMatch(ulong _id)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = 8027;
        _pt.data = _id;
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_BattleSureOrCancel(ulong _date)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = 8037;
        _pt.data = _date;
        NetMsgMng.SendMsg(_pt);
    }

    /// <summary>
    /// The only request in this class that sets a sequence number, taken from
    /// NetMsgMng.CreateNewSerializeID.
    /// </summary>
    public void C2S_ReqBattleDamage()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 54;
        _pt.seq = NetMsgMng.CreateNewSerializeID();
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_BattleTeamateConfirm()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = 56;
        NetMsgMng.SendMsg(_pt);
    }

    /// <summary>
    /// Same packet shape as the match requests, with _date sent as the data value under action 55.
    /// </summary>
    public void C2S_TeamateLeaderEnter(ulong _date)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = 55;
        _pt.data = _date;
        NetMsgMng.SendMsg(_pt);
    }


    #endregion


    /// <summary>
    /// True when the dungeon manager's match list is non-empty; the contents of the list are not
    /// examined.
    /// </summary>
    public bool IsBattleMatch()
    {
        bool tempB = false;
        if (GameCenter.dungeonMng.MatchBattleIDList.Count != 0)
        {
            tempB = true;
        }

        return tempB;
    }

    /// <summary>
    /// Returns at once with whether a match is pending. The cancel requests and _callBack run
    /// later, and only if the player accepts client message 274. Accepting sends cancels for ids 1
    /// through 5 whatever the list holds, then calls _callBack; declining does nothing. With no
    /// pending match no prompt appears and _callBack is never called, so the caller has to act on a
    /// false return itself.
    /// </summary>
    public bool IsAbandonBattleMatch(System.Action _callBack)
    {
        bool abandonB = IsBattleMatch();
        if (abandonB)
        {
            GameCenter.messageMng.AddClientMsg(274, (object[] a) =>
            {
                this.C2S_CancleBattleMatch(1);
                this.C2S_CancleBattleMatch(2);
                this.C2S_CancleBattleMatch(3);
                this.C2S_CancleBattleMatch(4);
                this.C2S_CancleBattleMatch(5);
                _callBack();
                return;
            }, delegate (object[] a)
            {
                return;
            });
        }

        return abandonB;
    }

}
