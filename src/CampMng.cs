/*
 * Client-side state and messaging for the player's camp and national war. CreateNew builds a
 * CampMng, or reuses the one already on MainPlayerMng. Init registers one handler per server
 * message id. Each S2C_ handler casts the packet, writes it into myCampInfo or a scalar field, and
 * raises an Action so listening UI can refresh. The C2S_ methods send action packets through
 * NetMsgMng, and replies come back through those handlers. myCampInfo is shared by all handlers;
 * each handler skips the update while it is null but still raises its event.
 */
using st.net.NetBase;
using System.Collections.Generic;
using System;

public class CampMng
{
    #region 属性
    /// <summary>
    /// Taken from the main player manager in Init. Handlers write the joined camp and the
    /// cross-server leader tag back into it.
    /// </summary>
    private MainPlayerInfo mainPlayerInfo;
    /// <summary>
    /// Stays null until Init sees camp 2 or 3, or a join reply arrives. UnRegist resets it to null.
    /// </summary>
    protected CampInfo myCampInfo;
    /// <summary>
    /// Set from the server flag by S2C_Worship and cleared by S2C_WorshipSuc once a worship
    /// succeeds.
    /// </summary>
    protected bool canWorship;
    //获取攻击召集CD
    protected int callCDtime;
    //获取下次国战时间
    protected int countryWarTime;
    //获取当前状态 1未开始 2进行中 3 结束
    protected int curState;
    //技能列表
    public List<military_skill_info> militarySkillDataList = new List<military_skill_info>();
    /// <summary>
    /// Raised at the end of S2C_GetMilitarySkill, even when the packet is not the expected type.
    /// </summary>
    public Action OnSkillLevUpdate;

    public CampInfo MyCampInfo { get { return myCampInfo; } }

    public bool CanWorship { get { return canWorship; } }

    public int CallCDtime { get { return callCDtime; } }
    public int CountryWarTime { get { return countryWarTime; } }
    public int CurState { get { return curState; } }

    #endregion
    #region  常用接口方法
    /// <summary>
    /// Callers must store the returned instance. In the reuse branch UnRegist nulls myCampInfo
    /// first, so Init rebuilds it from the player's current camp instead of keeping data from
    /// before the reconnect.
    /// </summary>
    public static CampMng CreateNew(MainPlayerMng _main)
    {
        if (_main.campMng == null)
        {
            CampMng mng = new CampMng();
            mng.Init(_main);
            return mng;
        }
        else
        {
            //防止断线重练后导致重复注册
            _main.campMng.UnRegist();
            _main.campMng.Init(_main);
            return _main.campMng;
        }
    }
    /// <summary>
    /// Every id registered here must be unregistered in UnRegist with the same delegate. Otherwise
    /// a later CreateNew call leaves a second registration behind.
    /// </summary>
    private void Init(MainPlayerMng _main)
    {

        mainPlayerInfo = _main.MainPlayerInfo;
        MsgHander.Regist(53786, S2C_Getongress);
        //加入阵营/获取阵营信息{阵营信息：阵营类型、领袖id、领袖阵营等级	阵营投票}
        MsgHander.Regist(53788, S2C_GetCampInfo);
        //阵营传奇（投票信息、当前排名、总票数、获胜次数、阵营贡献次数等等）
        MsgHander.Regist(53793, S2C_GetActivity);
        //检查军衔
        MsgHander.Regist(53792, S2C_CampSuccess);
        //检查膜拜
        MsgHander.Regist(53791, S2C_WorshipSuc);
        //阵营膜拜
        MsgHander.Regist(53790, S2C_Worship);
        //查看阵营领袖
        MsgHander.Regist(53813, S2C_CampLeader);

        //查看国战界面基础信息
        MsgHander.Regist(53815, S2C_GetCountryInfo);
        //查看国战战报
        MsgHander.Regist(53816, S2C_GetCountryRecord);
        //查看国战呼叫
        MsgHander.Regist(53817, S2C_CountryCall);
        //查看国战侍从情况
        MsgHander.Regist(53818, S2C_CountryEntourageCall);
        //查看国战领袖幕僚通知
        MsgHander.Regist(53819, S2C_GetLeaderCall);
        //查看国战排名更新信息
        MsgHander.Regist(53821, S2C_CountryTop);
        //查看国战战斗中排名和BOSS信息
        MsgHander.Regist(53822, S2C_CountryFightTop);
        //查看国战时间信息
        MsgHander.Regist(53823, S2C_WarBtnTime);
        //任命跨服领袖
        MsgHander.Regist(53594, S2C_HeadCampLeader);
        //军功列表
        MsgHander.Regist(54288, S2C_GetMilitarySkill);
        //加入阵营
        if (myCampInfo == null)
        {
            // Only camp values 2 and 3 create a CampInfo here. Any other value leaves myCampInfo
            // null until a join reply (53788) arrives, and until then the update handlers only
            // raise events.
            if (mainPlayerInfo.Camp == 3 || mainPlayerInfo.Camp == 2)
            {
                CampData newCampData = new CampData(mainPlayerInfo.Camp);
                myCampInfo = new CampInfo(newCampData);
            }
        }
    }

    /// <summary>
    /// Mirrors Init's registration list entry for entry. An id added to Init needs a matching line
    /// here.
    /// </summary>
    private void UnRegist()
    {
        MsgHander.UnRegist(53786, S2C_Getongress);
        //加入阵营/获取阵营信息{阵营信息：阵营类型、领袖id、领袖阵营等级	阵营投票}
        MsgHander.UnRegist(53788, S2C_GetCampInfo);
        //阵营传奇（投票信息、当前排名、总票数、获胜次数、阵营贡献次数等等）
        MsgHander.UnRegist(53793, S2C_GetActivity);
        //检查军衔
        MsgHander.UnRegist(53792, S2C_CampSuccess);
        //检查膜拜
        MsgHander.UnRegist(53791, S2C_WorshipSuc);
        //阵营膜拜
        MsgHander.UnRegist(53790, S2C_Worship);
        //查看阵营领袖
        MsgHander.UnRegist(53813, S2C_CampLeader);

        //查看国战界面基础信息
        MsgHander.UnRegist(53815, S2C_GetCountryInfo);
        //查看国战战报
        MsgHander.UnRegist(53816, S2C_GetCountryRecord);
        //查看国战呼叫
        MsgHander.UnRegist(53817, S2C_CountryCall);
        //查看国战侍从情况
        MsgHander.UnRegist(53818, S2C_CountryEntourageCall);
        //查看国战领袖幕僚通知
        MsgHander.UnRegist(53819, S2C_GetLeaderCall);
        //查看国战排名更新信息
        MsgHander.UnRegist(53821, S2C_CountryTop);
        //查看国战战斗中排名和BOSS信息
        MsgHander.UnRegist(53822, S2C_CountryFightTop);
        //查看国战时间信息
        MsgHander.UnRegist(53823, S2C_WarBtnTime);
        //任命跨服领袖
        MsgHander.UnRegist(53594, S2C_HeadCampLeader);
        //军功列表
        MsgHander.UnRegist(54288, S2C_GetMilitarySkill);
        // Clearing this lets the following Init rebuild camp info from mainPlayerInfo.Camp.
        myCampInfo = null;
    }
    #endregion
    #region 阵营协议
    #region 协议消息接收
    // 国战展示
    public Action OnJoinCampEvent;//加入阵营
    public Action OnCongressRankEvent;//查看阵营议会投票数据
    public Action OnCampHonorEvent;//查看阵营传奇
    public Action OnGotPrizeEvent;//获取军衔奖励
    public Action OnWorshipSucEvent;//膜拜
    public Action OnShowMilitary;//获取军衔是否可领奖

    public Action OnGetLeaderEvent;//获取当前阵营领袖数据

    //boss战数据
    public Action OnGetCountryEvent;//查看国战基本信息
    public Action OnGetCountryRecordEvent;//查看国战战报信息
    public Action OnGetCountryEmployEvent;//进攻召集——刷新侍从队伍
    public Action OnRefreshCallTimeEvent;//查看攻击召集CD
    public Action OnRefreshTopEvent;//查看国战战斗界面左侧
    public Action OnGetTopBossEvent;//查看国战战斗界面右侧
    public Action OnGetTimerEvent;//查看国战时间信息

    /// <summary>
    /// The join reply replaces any previous CampInfo with a fresh one for the given camp id. It
    /// then records the camp on the player, raises OnJoinCampEvent, opens the camp main UI and
    /// sends the activity request (action 29). The request goes through GameCenter.campMng rather
    /// than this instance.
    /// </summary>
    protected void S2C_GetCampInfo(Pt _pt)
    {
        pt_join_camp_d21c pt = _pt as pt_join_camp_d21c;
        if (pt != null)
        {
            CampData newCampData = new CampData((int)pt.campid);
            CampInfo newCampInfo = new CampInfo(newCampData);
            myCampInfo = newCampInfo;
            mainPlayerInfo.SetCamp((int)pt.campid);
            if (OnJoinCampEvent != null)
            {
                OnJoinCampEvent();
            }

            GameCenter.uIMng.SwitchToUI(GUIType.CAMPMAIN,GUIType.NONE);
            GameCenter.campMng.C2S_AskCampActivity();
        }
    }
    protected void S2C_Getongress(Pt _pt)
    {
        // Vote data is merged into the existing camp info through UpdateCampInfo, so fields held
        // by CampInfo and not carried in this packet are left to CampInfo to keep.
        pt_camp_vote_data_d21a pt = _pt as pt_camp_vote_data_d21a;
        if (pt != null)
        {
            CampData newCampData = new CampData(pt);
            if (myCampInfo != null)
            {
                myCampInfo.UpdateCampInfo(newCampData);
            }
            if (OnCongressRankEvent != null)
            {
                OnCongressRankEvent();
            }
        }
    }
    protected void S2C_GetActivity(Pt _pt)
    {
        pt_camp_activity_d221 pt = _pt as pt_camp_activity_d221;
        if (pt != null)
        {
            // After the activity data is applied, ShowTip reevaluates the military red point from
            // the updated CanGetPrize.
            CampData data = new CampData(pt);
            if (myCampInfo != null)
            {
                myCampInfo.UpdateActivity(data);
            }
            if (OnCampHonorEvent != null)
            {
                OnCampHonorEvent();
            }
            ShowTip();
        }
    }
    protected void S2C_Worship(Pt _pt)
    {
        pt_can_worship_d21e pt = _pt as pt_can_worship_d21e;
        if (pt != null)
        {
            // A value of 1 allows worship; any other value blocks it. The worship UI opens in both
            // cases and no event is raised.
            canWorship = pt.can_wor == 1 ? true : false;
            GameCenter.uIMng.SwitchToUI(GUIType.WORSHIP,GUIType.NONE);
        }
    }

    /// <summary>
    /// 军阶奖励已领取
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_CampSuccess(Pt _pt)
    {
        // A prize-claimed reply marks the prize as taken, so the ShowTip call below removes the
        // military red point when the function is open.
        pt_military_prize_d220 pt = _pt as pt_military_prize_d220;
        if (pt != null)
        {
            if (myCampInfo != null)
            {
                myCampInfo.UpdateCanGetPrize(false);
            }
            if (OnGotPrizeEvent != null)
            {
                OnGotPrizeEvent();
            }
            ShowTip();
        }
    }
    protected void S2C_WorshipSuc(Pt _pt)
    {
        pt_worship_response_d21f pt = _pt as pt_worship_response_d21f;
        if (pt != null)
        {
            // The worship is spent, so canWorship stays false until the next S2C_Worship reply
            // sets it again.
            canWorship = false;
            if (OnWorshipSucEvent != null)
            {
                OnWorshipSucEvent();
            }
        }
    }
    protected void S2C_CampLeader(Pt _pt)
    {
        pt_camp_leader_info_d235 pt = _pt as pt_camp_leader_info_d235;
        if (pt != null)
        {
            if (myCampInfo != null)
            {
                myCampInfo.UpdateLeader(pt);
            }
            if (OnGetLeaderEvent != null)
            {
                OnGetLeaderEvent();
            }
        }
    }
    protected void S2C_HeadCampLeader(Pt _pt)
    {
        pt_update_camp_leader_d15a pt = _pt as pt_update_camp_leader_d15a;
        if (pt != null)
        {
            // The raw leader id is cast straight to CampLeaderTag and stored on the player. No
            // event is raised for this message.
            mainPlayerInfo.UpdateCampLeader((CampLeaderTag)pt.camp_leader_id);
        }
    }


    /// <summary>
    /// 查看阵营国战信息
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetCountryInfo(Pt _pt)
    {
        pt_national_war_data_d237 pt = _pt as pt_national_war_data_d237;
        if (pt != null)
        {
            CountryFightData data = new CountryFightData(pt);
            if (data != null)
            {
                if (myCampInfo != null)
                {
                    myCampInfo.UpdateCountryBase(data);
                }
                if (OnGetCountryEvent != null)
                {
                    OnGetCountryEvent();
                }
            }
        }
    }
    protected void S2C_GetCountryRecord(Pt _pt)
    {
        pt_national_war_record_d238 pt = _pt as pt_national_war_record_d238;
        if (pt != null)
        {
            if (myCampInfo != null)
            {
                myCampInfo.UpdateCountryRecord(pt);
            }
            if (OnGetCountryRecordEvent != null)
            {
                OnGetCountryRecordEvent();
            }
        }
    }
    protected void S2C_CountryCall(Pt _pt)
    {
        pt_national_war_call_d239 pt = _pt as pt_national_war_call_d239;
        if (pt != null)
        {
            // Stores the server's cooldown value as-is. Listeners read it back through CallCDtime.
            callCDtime = pt.cd_time;
            if (OnRefreshCallTimeEvent != null)
            {
                OnRefreshCallTimeEvent();
            }
        }
    }
    /// <summary>
    /// 领袖召集通知，确认后一键应战
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetLeaderCall(Pt _pt)
    {
        pt_national_war_call_broadcast_d23b pt = _pt as pt_national_war_call_broadcast_d23b;
        if (pt != null)
        {
            // Shows client message 290 with the calling leader's name. Confirming sends
            // C2S_AnswerCall (action 46); the second delegate is empty, so cancelling sends
            // nothing.
            GameCenter.messageMng.AddClientMsg(290, new string[] { pt.name },
                new MessageST.MessDel((object[] args) => { C2S_AnswerCall(); }),
                new MessageST.MessDel((object[] args) => { }));
        }
    }
    protected void S2C_CountryEntourageCall(Pt _pt)
    {
        pt_national_war_scrolls_d23a pt = _pt as pt_national_war_scrolls_d23a;
        if (pt != null)
        {
            if (myCampInfo != null)
            {
                myCampInfo.UpdateCountryEnList(pt);
            }
            if (OnGetCountryEmployEvent != null)
            {
                OnGetCountryEmployEvent();
            }
        }
    }
    protected void S2C_CountryTop(Pt _pt)
    {
        pt_national_war_show_info_d23d pt = _pt as pt_national_war_show_info_d23d;
        if (pt != null)
        {
            if (myCampInfo != null)
            {
                myCampInfo.UpdateCountryTop(pt);
            }
            if (OnRefreshTopEvent != null)
            {
                OnRefreshTopEvent();
            }
        }
    }
    protected void S2C_WarBtnTime(Pt _pt)
    {
        pt_national_war_start_time_d23f pt = _pt as pt_national_war_start_time_d23f;
        if (pt != null)
        {
            // Both values are taken unchanged from the packet. Per the field comment, curState is
            // 1 for not started, 2 for in progress and 3 for ended.
            countryWarTime = pt.time;
            curState = pt.stat;

            if (OnGetTimerEvent != null)
            {
                OnGetTimerEvent();
            }
        }
    }
    protected void S2C_CountryFightTop(Pt _pt)
    {
        pt_national_war_tips_d23e pt = _pt as pt_national_war_tips_d23e;
        if (pt != null)
        {
            if (myCampInfo != null)
            {
                myCampInfo.UpdateBossInfo(pt);
            }
            if (OnGetTopBossEvent != null)
            {
                OnGetTopBossEvent();
            }
        }
    }
    protected void S2C_GetMilitarySkill(Pt _pt)
    {
        pt_military_skill_d410 pt = _pt as pt_military_skill_d410;
        if (pt != null)
        {
            // The list is rebuilt in packet order. When a skill id equals use_skill_id, curChoose
            // becomes that skill's 1-based position. Example: ids [101, 102, 103] with
            // use_skill_id 102 set curChoose to 2 and, in the last branch, curChooseId to 102, and
            // no request is sent.
            militarySkillDataList.Clear();
            bool isHaveUsingSkill = false;
            for (int i = 0; i < pt.military_skill_list.Count; i++)
            {
                military_skill_info skill = pt.military_skill_list[i];
                militarySkillDataList.Add(skill);
                if (pt.use_skill_id == skill.military_skill_id)
                {
                    curChoose = i + 1;
                    isHaveUsingSkill = true;
                }
            }
            // No active skill: the first listed skill is chosen and sent as action 1331. Example:
            // ids [101, 102] give curChooseId 101. With an empty list nothing is chosen or sent.
            if (pt.use_skill_id == 0)
            {
                if (militarySkillDataList.Count > 0)
                {
                    curChooseId = (int)militarySkillDataList[0].military_skill_id;
                    C2S_ChangeSkill(curChooseId);
                }
            }
            else if (isHaveUsingSkill == false)
            {
                // The active id is not in the list, so curChoose still holds its earlier value, or
                // 1 if never set. The config lookup returns the skill to switch to; a null result
                // leaves curChooseId unchanged and sends nothing.
                MilitarySkillRef m = ConfigMng.Instance.GetNexSkillID(curChoose, (int)pt.use_skill_id);
                if (m != null)
                {
                    curChooseId = ConfigMng.Instance.GetNexSkillID(curChoose, (int)pt.use_skill_id).skill;
                    C2S_ChangeSkill(curChooseId);
                }
            }
            else
            {
                curChooseId = (int)pt.use_skill_id;
            }
        }
        // Sits outside the null check, so listeners are notified even when the cast fails and the
        // list is unchanged.
        if (OnSkillLevUpdate != null)
        {
            OnSkillLevUpdate();
        }
    }
    #endregion
    #region 消息发送
    public void C2S_AskCongress(CampAction _action)
    {
        // The CampAction value is sent as the action number, with no extra data.
        pt_action_d002 pt = new pt_action_d002()
        {
            action = (int)(_action)
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskVote(CampAction _action, ulong _id)
    {
        // Sends the same packet shape as C2S_AskJoinCamp: the action from the enum and the target
        // id in data.
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            action = (int)(_action),
            data = _id
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskJoinCamp(CampAction _action, ulong _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            action = (int)(_action),
            data = _id
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskCampActivity()
    {
        // Uses a fixed action number instead of a CampAction. S2C_GetCampInfo calls this after a
        // join.
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 29
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskGetPrize(CampAction _action)
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = (int)(_action)
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_Worship(int _type)
    {
        // The worship type is carried in data. A negative int cast to ulong wraps to a very large
        // value.
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            action = 27,
            data = (ulong)_type
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_CanWorship()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 30
        };
        NetMsgMng.SendMsg(pt);
    }
    public void C2S_ChangeSkill(int _skillID)
    {
        // Action 1331 sets the active military skill. S2C_GetMilitarySkill also calls this on its
        // own when the server reports no active skill or an unknown one.
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            action = 1331,
            data = (ulong)_skillID
        };
        NetMsgMng.SendMsg(pt);
    }


    //帅印相关
    //获取领袖信息
    public void C2S_GetLeader()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 41
        };
        NetMsgMng.SendMsg(pt);
    }
    //国战相关
    /// <summary>
    /// 进攻召集——全部城池召集
    /// </summary>
    public void C2S_CallEveryBody()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 44
        };
        NetMsgMng.SendMsg(pt);
    }
    /// <summary>
    /// 查看国战战报
    /// </summary>
    public void C2S_AskRecord()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 45
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 查看国战战报之一键应战
    /// </summary>
    public void C2S_AnswerCall()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 46
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 战斗界面领袖或者统帅进入飞行
    /// </summary>
    public void C2S_AskToFly()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 47
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 进攻召集——刷新侍从队伍
    /// </summary>
    public void C2S_AskEmployInfo()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 48
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 查看国战战斗信息
    /// </summary>
    public void C2S_AskCountryFightInfo()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 50
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 进攻召集——进攻贡献
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_AskDonate(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            action = 49,
            data = (ulong)_id
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 查看下次国战时间
    /// </summary>
    public void C2S_AskCountryWarTime()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 52
        };
        NetMsgMng.SendMsg(pt);
    }
    /// <summary>
    /// 查看进攻召集boss部分
    /// </summary>
    public void C2S_AskCountryWarBoss()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 53
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_ReqSkillList()
    {
        // Requests the military skill list (action 1329). The list reaches militarySkillDataList
        // through the 54288 handler registered in Init.
        pt_action_d002 pt = new pt_action_d002()
        {
            action = 1329
        };
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_ReqAddSkillLev(int _id)
    {
        // Action 1330 with the skill id in data. OnSkillLevUpdate is raised from
        // S2C_GetMilitarySkill, the 54288 handler.
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            action = 1330,
            data = (ulong)_id
        };
        NetMsgMng.SendMsg(pt);
    }
    #endregion
    #endregion
    #region 红点判断
    public void ShowTip()
    {
        // Both conditions must hold: with no camp info or the function closed, the military red
        // point is left as it was rather than cleared.
        if (myCampInfo != null && GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Miliatry))
        {
            if (myCampInfo.CanGetPrize == true)
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Military);
            else
                GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Military);
        }
    }
    #endregion
    #region 计数器
    /// <summary>
    /// The skill id last chosen or confirmed by S2C_GetMilitarySkill. It keeps its previous value
    /// when no branch there assigns it.
    /// </summary>
    public int curChooseId;
    /// <summary>
    /// The 1-based position of the active skill in militarySkillDataList. It starts at 1 and is
    /// only reassigned when the active id is found in a received list.
    /// </summary>
    private int curChoose = 1;
    #endregion
}
