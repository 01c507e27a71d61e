/*
 * Keeps the client's companion state: companion info keyed by an integer taken from each packet,
 * the companion in use, soul-link slots keyed by position, and two cooldown end times. CreateNew
 * either builds a new manager or, if the main player already has one, unregisters and clears that
 * instance and runs Init on it again. Init registers server message handlers that update this
 * state and then raise the public Action events for UI listeners. The C2S methods only build and
 * send action packets, and their results come back later through those handlers. EntourageTip
 * recomputes the companion red point after list updates, base-stat updates and backpack updates.
 */
using System;
using st.net.NetBase;
using UnityEngine;

public class EntourageMng
{
    /// <summary>
    /// Values are stored untyped and read back with "as EntourageInfo", and the counting and tip
    /// loops enumerate them as EntourageInfo, so only EntourageInfo objects belong here.
    /// </summary>
    protected FDictionary entourageDic;
    /// <summary>
    /// Absolute time, on the truncated Time.time scale, when the death rest ends. For example, a
    /// rest of 30 received at Time.time 100.7 stores 30 + 100 = 130.
    /// </summary>
    protected int entourageCD;
    /// <summary>
    /// Absolute Time.time value when the in-fight use cooldown ends, built the same way as
    /// entourageCD.
    /// </summary>
    protected int fightCD;

    protected EntourageInfo curUsingEntourageInfo;
    public System.Action<EntourageRef> OnClickEntourageUI;


    protected bool addNewEntourage = true;
    public System.Action<int> OnOpenEntourageWndEvent;
    public System.Action OnUsingEntourageChangeEvent;
    public System.Action OnEntourageDeadEvent;

    /// <summary>
    /// Maps hole position to SoulLinkData. A later packet for the same position replaces the entry,
    /// and positions not in a packet keep their old data.
    /// </summary>
    protected FDictionary soulLinkDic;
    public System.Action OnSoulLinkEvent;

    public System.Action OnEntourageMasteryEvent;

    public EntourageMng()
    {
        entourageDic = new FDictionary();
        addNewEntourage = true;
        soulLinkDic = new FDictionary();
    }

    public System.Action<int> OnEntourageEvent;
    public System.Action OnAllEntourageEvent;

    public FDictionary EntourageDic
    {
        get { return entourageDic; }
    }

    public int EntourageCD
    {
        get { return entourageCD; }
    }

    public int FightCD
    {
        get { return fightCD; }
    }


    /// <summary>
    /// 当前使用的小伙伴
    /// </summary>
    public EntourageInfo CurUsingEntourageInfo
    {
        get { return curUsingEntourageInfo; }
        protected set { curUsingEntourageInfo = value; }
    }


    /// <summary>
    /// 魂链
    /// </summary>
    public FDictionary SoulLinkDic
    {
        get { return soulLinkDic; }
    }


    /// <summary>
    /// Recounted on each read by walking every value. It returns 0 for an empty dictionary.
    /// </summary>
    public int CurActiveEntourageNum
    {
        get
        {
            int num = 0;
            foreach (EntourageInfo eInfo in EntourageDic.Values)
            {
                if (eInfo.IsActive)
                {
                    num++;
                }
            }

            return num;
        }
    }


    /// <summary>
    /// Returns null and logs an error when _main is null. A newly built manager is only returned,
    /// not stored on _main, so the caller must keep it.
    /// </summary>
    public static EntourageMng CreateNew(MainPlayerMng _main)
    {
        if (_main == null)
        {
            Debug.LogError("MainPlayerMng 数据为空");
            return null;
        }

        if (_main.entourageMng == null)
        {
            EntourageMng mng = new EntourageMng();
            mng.Init(_main);
            return mng;
        }
        else
        {
            // UnRegist must run before Init on a reused instance. Without it, handlers and the
            // CheckTip/EntourageTip subscriptions would be added a second time, and old companion
            // data would stay.
            _main.entourageMng.UnRegist(_main);
            _main.entourageMng.Init(_main);
            return _main.entourageMng;
        }
    }


    /// <summary>
    /// Handlers are registered by numeric message id. The base-update subscription is skipped when
    /// _main is null, but the backpack subscription is always added.
    /// </summary>
    protected void Init(MainPlayerMng _main)
    {
        MsgHander.Regist(53265,S2C_GetEntourageInfoList);
        MsgHander.Regist(53264,S2C_GetEntourageList);
        MsgHander.Regist(53279, S2C_EntrouageAwake);
        MsgHander.Regist(53528,S2C_CancelFight);
        MsgHander.Regist(53581, S2C_SoulLink);
        MsgHander.Regist(53657, S2C_EntourageMastery);

        if (_main != null)
        {
            _main.MainPlayerInfo.OnBaseUpdate += CheckTip;
        }

        GameCenter.inventoryMng.OnBackpackUpdate += EntourageTip;
    }


    /// <summary>
    /// Undoes every registration made by Init and drops both dictionaries and the current
    /// companion. entourageCD and fightCD are left as they are.
    /// </summary>
    protected void UnRegist(MainPlayerMng _main)
    {
        MsgHander.UnRegist(53265,S2C_GetEntourageInfoList);
        MsgHander.UnRegist(53264,S2C_GetEntourageList);
        MsgHander.UnRegist(53279, S2C_EntrouageAwake);
        MsgHander.UnRegist(53528,S2C_CancelFight);
        MsgHander.UnRegist(53581, S2C_SoulLink);
        MsgHander.UnRegist(53657, S2C_EntourageMastery);

        if (_main != null)
        {
            _main.MainPlayerInfo.OnBaseUpdate -= CheckTip;
        }

        GameCenter.inventoryMng.OnBackpackUpdate -= EntourageTip;


        entourageDic.Clear();

        soulLinkDic.Clear();

        this.curUsingEntourageInfo = null;
    }


    /// <summary>
    /// Returns null both for an unknown id and for a stored value that is not an EntourageInfo.
    /// </summary>
    public EntourageInfo GetEntourageInfoById(int _id)
    {
        if (entourageDic.ContainsKey(_id))
        {
            return entourageDic[_id] as EntourageInfo;
        }

        return null;
    }


    /// <summary>
    /// Handles an update for a single companion. For a known key, a FIGHTING packet makes that
    /// companion current, switching the previous one off if it differs, and then the packet is
    /// applied. An unknown key inserts a new companion, and it becomes current if it reports
    /// IsUsing.
    /// </summary>
    protected void S2C_GetEntourageInfoList(Pt pt)
    {
        EntourageInfo curInfo = null;

        pt_entourage_info_d011 _pt = pt as pt_entourage_info_d011;
        if (_pt != null)
        {
            int tempKey = (int) (_pt.eType);

            if (entourageDic.ContainsKey(tempKey))
            {
                curInfo = entourageDic[tempKey] as EntourageInfo;

                // Read before curInfo.Update(_pt), because the update can change HasFixed.
                bool oldActive = curInfo.HasFixed;
                bool changeEntourage = false;
                if ((FightType) (_pt.fightType) == FightType.FIGHTING)
                {
                    // True when there is no current companion or its ConfigID differs from this
                    // one. For example, current 3 and incoming 5 gives true, so 3 is sent
                    // Update(false); current 5 and incoming 5 gives false.
                    changeEntourage = CurUsingEntourageInfo != null
                        ? CurUsingEntourageInfo.ConfigID != curInfo.ConfigID
                            ? true
                            : false
                        : true;
                    if (changeEntourage)
                    {
                        if (CurUsingEntourageInfo != null)
                        {
                            CurUsingEntourageInfo.Update(false);
                        }
                    }

                    CurUsingEntourageInfo = curInfo;
                    CurUsingEntourageInfo.unFinishedAbilityResultList.Clear();
                    CurUsingEntourageInfo.IsAlive = true;
                }

                curInfo.Update(_pt);

                // The HP reset and the change event happen only for a companion that was already
                // fixed before this packet and has just been switched to. Newly inserted
                // companions reset HP but raise no change event.
                if (oldActive && changeEntourage)
                {
                    if (curInfo.IsUsing)
                    {
                        CurUsingEntourageInfo = curInfo;
                        CurUsingEntourageInfo.SetDefaultHp();

                        if (OnUsingEntourageChangeEvent != null)
                        {
                            OnUsingEntourageChangeEvent();
                        }
                    }
                }
            }
            else
            {
                var data = new EntourageMngData(_pt);

                entourageDic[data.prof] = new EntourageInfo(data);
                curInfo = entourageDic[data.prof] as EntourageInfo;

                if (curInfo.IsUsing)
                {
                    CurUsingEntourageInfo = curInfo;
                    CurUsingEntourageInfo.SetDefaultHp();
                }
            }
        }

        // Listeners receive the ConfigID of the companion touched by this packet.
        if (OnEntourageEvent != null)
        {
            OnEntourageEvent(curInfo.ConfigID);
        }

        EntourageTip();
    }

    /// <summary>
    /// Handles the full companion list. Each entry is merged into an existing info or inserted.
    /// Unlike the single update, the previous current companion is not sent Update(false) and no HP
    /// is reset. Companions missing from the list stay in the dictionary.
    /// </summary>
    protected void S2C_GetEntourageList(Pt _pt)
    {
        EntourageInfo curInfo = null;

        pt_entourage_list_d010 pt = _pt as pt_entourage_list_d010;
        if (pt != null)
        {
            foreach (var info in pt.entourage_list)
            {
                var data = new EntourageMngData(info);

                if (entourageDic.ContainsKey(data.prof))
                {
                    curInfo = entourageDic[data.prof] as EntourageInfo;
                    curInfo.UpDateAll(data);
                }
                else
                {
                    entourageDic[data.prof] = new EntourageInfo(data);
                    curInfo = entourageDic[data.prof] as EntourageInfo;
                }

                // If several entries are FIGHTING, the last one in list order ends up current.
                if (data.fightType == FightType.FIGHTING)
                {
                    if (CurUsingEntourageInfo != null)
                    {
                        if (CurUsingEntourageInfo.ConfigID != curInfo.ConfigID)
                        {
                            CurUsingEntourageInfo = curInfo;
                        }
                    }
                    else
                    {
                        CurUsingEntourageInfo = curInfo;
                    }
                }
            }
        }

        if (OnAllEntourageEvent != null)
        {
            OnAllEntourageEvent();
        }

        EntourageTip();
    }


    /// <summary>
    /// The awake packet is applied only to the current companion; no event is raised here.
    /// </summary>
    protected void S2C_EntrouageAwake(Pt _pt)
    {
        pt_entourage_create_d01f pt = _pt as pt_entourage_create_d01f;
        if (pt != null)
        {
            // Applies only when a companion is in use.
            if (CurUsingEntourageInfo != null)
            {
                CurUsingEntourageInfo.Update(pt);
            }
        }
    }


    /// <summary>
    /// 小伙伴buff相关
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_CancelFight(Pt _pt)
    {
        // Entries are handled in list order, and each entry is compared against all four actions
        // in turn.
        pt_entourage_succeed_d118 pt = _pt as pt_entourage_succeed_d118;
        if (pt != null)
        {
            for (int i = 0; i < pt.get_success_list.Count; ++i)
            {
                //替换当前使用小伙伴
                if (pt.get_success_list[i].success_action == (int) entourage_reduce_lead_role.ACT_REPLACE)
                {
                    // Clears the current companion, switching it off first when one is in use.
                    if (CurUsingEntourageInfo != null)
                    {
                        CurUsingEntourageInfo.Update(false);
                    }
                    // Cleared and announced even when no companion was in use.
                    CurUsingEntourageInfo = null;
                    if (OnUsingEntourageChangeEvent != null)
                    {
                        OnUsingEntourageChangeEvent();
                    }
                }

                //死亡休息
                if (pt.get_success_list[i].success_action == (int) entourage_reduce_lead_role.ACT_DIE_REST)
                {
                    // success_data is a duration added to the current time truncated to int.
                    // Callers compare entourageCD with Time.time to get the time left.
                    entourageCD = (int) pt.get_success_list[i].success_data +
                                  (int) UnityEngine.Time.time;

                    if (OnEntourageDeadEvent != null)
                    {
                        OnEntourageDeadEvent();
                    }
                }

                //战斗中使用
                if (pt.get_success_list[i].success_action == (int) entourage_reduce_lead_role.ACT_FIGHT_USE_CD)
                {
                    // Same scheme as entourageCD. For example, 10 at Time.time 50.2 gives 60.
                    fightCD = (int) pt.get_success_list[i].success_data + (int) UnityEngine.Time.time;
                }

                //增加等级
                if (pt.get_success_list[i].success_action == (int) entourage_reduce_lead_role.ACT_ADD_LEVEL)
                {
                    if (CurUsingEntourageInfo != null)
                    {
                        // success_data is passed on as the new level. The entry is ignored when no
                        // companion is in use.
                        CurUsingEntourageInfo.UpdateLevel((int) pt.get_success_list[i].success_data);
                    }
                }
            }
        }
    }



    /// <summary>
    /// Inserts or replaces each slot by position, then raises OnSoulLinkEvent once. Nothing is
    /// raised if the packet has the wrong type.
    /// </summary>
    protected void S2C_SoulLink(Pt _pt)
    {
        pt_entourage_soul_link_d14d pt = _pt as pt_entourage_soul_link_d14d;
        if (pt != null)
        {
            for (int i = 0; i < pt.entourage_soul_link.Count; ++i)
            {
                SoulLinkData soulData = new SoulLinkData(pt.entourage_soul_link[i]);
                if (!soulLinkDic.ContainsKey(soulData.position))
                {
                    soulLinkDic.Add(soulData.position, soulData);
                }
                else
                {
                    soulLinkDic[soulData.position] = soulData;
                }
            }

            if (OnSoulLinkEvent != null)
            {
                OnSoulLinkEvent();
            }
        }
    }


    /// <summary>
    /// Mastery entries whose type has no companion in the dictionary are skipped silently. The
    /// event fires once after the whole list.
    /// </summary>
    protected void S2C_EntourageMastery(Pt _pt)
    {
        EntourageInfo curInfo = null;

        pt_entourage_mastery_grow_d199 pt = _pt as pt_entourage_mastery_grow_d199;
        if (pt != null)
        {
            for (int i = 0; i < pt.entourage_mastery_info.Count; ++i)
            {
                if (entourageDic.ContainsKey((int) (pt.entourage_mastery_info[i].entourage_type)))
                {
                    curInfo = entourageDic[(int) pt.entourage_mastery_info[i].entourage_type] as EntourageInfo;

                    curInfo.UpDateMastery(pt.entourage_mastery_info[i]);
                }
            }

            if (OnEntourageMasteryEvent != null)
            {
                OnEntourageMasteryEvent();
            }
        }
    }


    /// <summary>
    /// Send-only. Any reply is handled by the registered S2C methods.
    /// </summary>
    public void C2S_EntourageAllList(EntourageActionType _action)
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (uint) _action;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_Entourage(int _id, EntourageActionType _action)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (uint) _action;
        pt.data = (ulong) _id;
        NetMsgMng.SendMsg(pt);
    }


    public void C2S_EntourageAction(int id, int eqId, EntourageActionType _action)
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (uint) _action;
        pt.data_One = (ulong) id;
        pt.data_Two = (ulong) eqId;
        NetMsgMng.SendMsg(pt);
    }


    public void C2S_EntrouageAwake()
    {
        pt_entourage_create_d01f _pt = new pt_entourage_create_d01f();
        NetMsgMng.SendMsg(_pt);
    }


    public void C2S_FettersInfo()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action = (uint) (EntourageActionType.CLINET_FETTERS_LV_UP);
        NetMsgMng.SendMsg(_pt);
    }


    public void C2S_FetterUp(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.data = (ulong) (_id);
        pt.action = (uint) (EntourageActionType.CLIENT_FETTERS_UP);
        NetMsgMng.SendMsg(pt);
    }


    public void C2S_ChangeStone(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.data = (ulong) _id;
        // Unlike most senders here, this one sets seq from CreateNewUnLockSerializeID;
        // C2S_UseItemLockLink does the same.
        pt.seq = NetMsgMng.CreateNewUnLockSerializeID();
        pt.action = (uint) (EntourageActionType.CLIENT_ENTOURAGE_CHANGE_STONE);
        NetMsgMng.SendMsg(pt);
    }


    public void C2S_SoulLink()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (uint) EntourageActionType.CLIENT_ENTOURAGE_SOULLINK_INFO;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Position goes into data_One and the companion id into data_Two, the reverse of the parameter
    /// order. C2S_ReduceSoulLink uses the same layout.
    /// </summary>
    public void C2S_AddSoulLink(int _id, int _pos)
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (uint) EntourageActionType.CLIENT_ENTOURAGE_SOULLINK;
        pt.data_One = (ulong) _pos;
        pt.data_Two = (ulong) _id;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_ReduceSoulLink(int _id, int _pos)
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (uint) EntourageActionType.CLIENT_ENTOURAGE_OFF_SOULLINK;
        pt.data_One = (ulong) _pos;
        pt.data_Two = (ulong) _id;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Item id first, companion id second.
    /// </summary>
    public void C2S_EntourageAddExp(int _itemID, int _id)
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (uint) EntourageActionType.CLIENT_ADD_ENTOURAGE_EXP;
        pt.data_One = (ulong) _itemID;
        pt.data_Two = (ulong) _id;
        NetMsgMng.SendMsg(pt);
    }


    public void C2S_UseItemLockLink(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (uint) EntourageActionType.CLIENT_USE_ITEM_AGAIN_CHOOSE_SOULLINK;
        pt.data = (ulong) _id;
        pt.seq = NetMsgMng.CreateNewUnLockSerializeID();
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_EntourageMastery()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (uint) EntourageActionType.CLIENT_ENTOURAGE_MASTERY;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Companion id first, mastery value second; C2S_ResetMastery sends the same pair with the
    /// reset action.
    /// </summary>
    public void C2S_UpMastery(int _entourageId, int _mastery)
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (uint) EntourageActionType.CLIENT_ENTOURAGE_MASTERY_UP;
        pt.data_One = (ulong) _entourageId;
        pt.data_Two = (ulong) _mastery;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_ResetMastery(int _entourageId, int _mastery)
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (uint) EntourageActionType.CLIENT_ENTOURAGE_MASTERY_RESET;
        pt.data_One = (ulong) _entourageId;
        pt.data_Two = (ulong) _mastery;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Re-raises OnAllEntourageEvent from the local data without contacting the server.
    /// </summary>
    public void UpDataEntourageList()
    {
        if (OnAllEntourageEvent != null)
        {
            OnAllEntourageEvent();
        }
    }

    /// <summary>
    /// 是否拥有小伙伴经验道具
    /// </summary>
    /// <returns></returns>
    public bool HasAddExpItem()
    {
        // True if any of the three item types has a positive count. The non-short-circuit | means
        // all three counts are always queried.
        bool hasCard = GameCenter.inventoryMng.GetNumberByType(5015) > 0;
        bool hasCrystal = GameCenter.inventoryMng.GetNumberByType(5016) > 0;
        bool hasGem = GameCenter.inventoryMng.GetNumberByType(5017) > 0;

        return hasCard | hasCrystal | hasGem;
    }


    /// <summary>
    /// 小伙伴Tip的状态
    /// </summary>
    public void EntourageTip()
    {
        // Adds the red point when at least one companion can raise its star, raise a skill, be
        // obtained, or level its fetters. Otherwise it removes the red point, including when the
        // dictionary is empty.
        int curNum = 0;
        foreach (EntourageInfo eInfo in EntourageDic.Values)
        {
            if (eInfo.CanUpStar || eInfo.CanUpSkill || eInfo.CanGet || eInfo.FettersCanLvUp)
            {
                curNum++;
            }
        }

        if (curNum > 0)
        {
            GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Entourage);
        }
        else
        {
            GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Entourage);
        }
    }

    /// <summary>
    /// The tag, value and state arguments are ignored, so any base update triggers a full recount.
    /// </summary>
    protected void CheckTip(ActorBaseTag _tag, int _value, bool _state)
    {
        EntourageTip();
    }
}
