/*
 * Holds the client-side state of a seven-day target feature: a day counter, a dictionary of main
 * targets, a dictionary of per-target entries, and the rewards last received. CreateNew builds a
 * manager, or resets the one held in GameCenter; Init then registers three server message
 * handlers. Each handler clears its own collection, refills it from the packet, and raises its
 * Action. The main-info and reward handlers also call Refresh, which recomputes the red-point and
 * effect flags from the main targets against config. ActionToUI is a separate dispatcher that
 * gates a function type behind JugeIsFunOpen and opens the matching window.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// Each of the three collections below has its own Action, raised after the server handler that
/// fills it.
/// </summary>
public class SevenTargetMng
{
    /// <summary>
    /// Server-provided day counter; Init and UnRegist set it back to 1, and S2C_GotTargetMainInfo
    /// overwrites it from the packet.
    /// </summary>
    protected int targetDays = 1;
    /// <summary>
    /// Main targets keyed by rewards_id, holding SevenTargetInfo values; Refresh reads only this
    /// dictionary.
    /// </summary>
    protected FDictionary sevenTargetInfoDic = new FDictionary();
    public Action OnSevenTargetInfoUpdate;
    /// <summary>
    /// Per-target entries keyed by target_id, filled by S2C_GotEveryTargetInfo; nothing here adds
    /// them to the red-point check.
    /// </summary>
    protected FDictionary everyTargetInfoDic = new FDictionary();
    public Action OnEveryTargetInfoUpdate;
    /// <summary>
    /// Items from the latest reward packet, replaced on each one; the list is also passed to the
    /// reward box display.
    /// </summary>
    public List<EquipmentInfo> receiveRewardList = new List<EquipmentInfo>();
    public Action OnReceiveRewardUpdate;
    /// <summary>
    /// Set by Refresh when an unclaimed main target has reached its configured count.
    /// </summary>
    public bool targetRedPoint = false;
    /// <summary>
    /// Set by Refresh when an unclaimed main target is still below its configured count; it can be
    /// true together with targetRedPoint.
    /// </summary>
    public bool targetEffect = false;
    public Action OnTargetRedPointEvent;

    #region 基础属性和方法

    public int TargetDays
    {
        get { return this.targetDays; }
        set { this.targetDays = value; }
    }

    /// <summary>
    /// Returns null for an unknown id rather than throwing, so callers must check the result.
    /// </summary>
    public SevenTargetInfo GetSevenTargetInfoById(int _id)
    {
        if (this.sevenTargetInfoDic.ContainsKey(_id))
            return this.sevenTargetInfoDic[_id] as SevenTargetInfo;
        return null;
    }

    /// <summary>
    /// Same lookup as GetSevenTargetInfoById, but against the per-target dictionary keyed by
    /// target_id.
    /// </summary>
    public SevenTargetInfo GetEveryTargetInfoById(int _id)
    {
        if (this.everyTargetInfoDic.ContainsKey(_id))
            return this.everyTargetInfoDic[_id] as SevenTargetInfo;
        return null;
    }

    /// <summary>
    /// Returns null and logs an error when no player manager is given; otherwise it returns the
    /// GameCenter instance if one exists, or a new one.
    /// </summary>
    public static SevenTargetMng CreateNew(MainPlayerMng _mng)
    {
        if (_mng == null)
        {
            Debug.LogError("主角管理类为空，构造SevenTargetMng失败，程序：dorrelix");
            return null;
        }
        // No instance yet, so a fresh manager is built and initialised; the caller is expected to
        // store it.
        if (GameCenter.sevenTargetMng == null)
        {
            SevenTargetMng sevenTargetMng = new SevenTargetMng();
            sevenTargetMng.Init(_mng);
            return sevenTargetMng;
        }
        // The existing instance is reused: its handlers are removed before Init registers them
        // again, and all state is reset.
        GameCenter.sevenTargetMng.UnRegist(_mng);
        GameCenter.sevenTargetMng.Init(_mng);
        return GameCenter.sevenTargetMng;
    }

    /// <summary>
    /// Registers the three response handlers, then resets every field so a reused instance starts
    /// from day 1 with empty data and cleared flags.
    /// </summary>
    protected void Init(MainPlayerMng _mng)
    {
        MsgHander.Regist(53635, S2C_GotEveryTargetInfo);
        MsgHander.Regist(53637, S2C_GotRewardInfo);
        MsgHander.Regist(53636, S2C_GotTargetMainInfo);

        this.TargetDays = 1;
        this.sevenTargetInfoDic.Clear();
        this.everyTargetInfoDic.Clear();
        this.receiveRewardList.Clear();
        this.targetRedPoint = false;
        this.targetEffect = false;
    }

    /// <summary>
    /// Mirrors Init: it removes the same three handlers and applies the same reset, so the pair can
    /// run back to back on one instance.
    /// </summary>
    protected void UnRegist(MainPlayerMng _mng)
    {
        MsgHander.UnRegist(53635, S2C_GotEveryTargetInfo);
        MsgHander.UnRegist(53637, S2C_GotRewardInfo);
        MsgHander.UnRegist(53636, S2C_GotTargetMainInfo);

        this.TargetDays = 1;
        this.sevenTargetInfoDic.Clear();
        this.everyTargetInfoDic.Clear();
        this.receiveRewardList.Clear();
        this.targetRedPoint = false;
        this.targetEffect = false;
    }

    /// <summary>
    /// 服务器返回主线任务信息
    /// </summary>
    protected void S2C_GotTargetMainInfo(Pt _info)
    {
        // The dictionary is cleared before the cast, so a packet of another type leaves it empty
        // and raises no event.
        this.sevenTargetInfoDic.Clear();
        pt_seven_day_target_rewards_info_d184 msg = _info as pt_seven_day_target_rewards_info_d184;
        if (msg != null)
        {
            // The day counter comes from the packet and is replaced on every response.
            this.TargetDays = (int)msg.day;
            int num = msg.seven_day_target_rewards_list.Count;
            if (num > 0)
            {
                for (int index = 0; index < num; index++)
                {
                    seven_day_target_rewards_list _seven = msg.seven_day_target_rewards_list[index];
                    // When an id repeats in one packet, the first entry wins; later duplicates are
                    // skipped.
                    if (!this.sevenTargetInfoDic.ContainsKey((int)_seven.rewards_id))
                        this.sevenTargetInfoDic[(int)_seven.rewards_id] = new SevenTargetInfo(_seven);
                }
            }
            // Flags are recomputed before subscribers are told, so the OnTargetRedPointEvent fired
            // inside Refresh comes before OnSevenTargetInfoUpdate.
            this.Refresh();
            if (this.OnSevenTargetInfoUpdate != null)
                this.OnSevenTargetInfoUpdate();
        }
    }

    /// <summary>
    /// 服务器返回每日任务信息
    /// </summary>
    protected void S2C_GotEveryTargetInfo(Pt _info)
    {
        // Cleared before the cast, as in the main-info handler; a mismatched packet leaves the
        // per-target data empty.
        this.everyTargetInfoDic.Clear();
        pt_seven_day_target_info_d183 msg = _info as pt_seven_day_target_info_d183;
        if (msg != null)
        {
            int num = msg.seven_day_target_info_list.Count;
            if (num > 0)
            {
                for (int index = 0; index < num; index++)
                {
                    seven_day_target_info_list _seven = msg.seven_day_target_info_list[index];
                    // Duplicate target_id values keep the first entry.
                    if (!this.everyTargetInfoDic.ContainsKey((int)_seven.target_id))
                        this.everyTargetInfoDic[(int)_seven.target_id] = new SevenTargetInfo(_seven);
                }
            }

            // No Refresh call here, because the red-point flags depend only on the main-target
            // dictionary.
            if (this.OnEveryTargetInfoUpdate != null)
                this.OnEveryTargetInfoUpdate();
        }
    }

    /// <summary>
    /// 服务器返回领取的奖励信息
    /// </summary>
    protected void S2C_GotRewardInfo(Pt _info)
    {
        // The previous reward list is discarded even when the new packet carries no items.
        this.receiveRewardList.Clear();
        pt_seven_day_target_succeed_d185 msg = _info as pt_seven_day_target_succeed_d185;
        if (msg != null)
        {
            if (msg.item_list.Count > 0)
            {
                for (int i = 0; i < msg.item_list.Count; i++)
                {
                    int id = (int)msg.item_list[i].item_id;
                    int num = (int)msg.item_list[i].item_num;
                    // Items are built with EquipmentBelongTo.PREVIEW, so they describe what was
                    // granted rather than sitting in the bag.
                    EquipmentInfo _itemEquipInfo = new EquipmentInfo(id, num, EquipmentBelongTo.PREVIEW);
                    if (_itemEquipInfo != null)
                        this.receiveRewardList.Add(_itemEquipInfo);
                }
            }
            // The box animation plays only when at least one item arrived and the current stage is
            // a PlayGameStage; in other stages the list is still stored and the event still fires.
            if (this.receiveRewardList.Count != 0)
            {
                // The gift type is set before RandomBoxReward is called, so the display uses the
                // common effect style.
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage play = GameCenter.curGameStage as PlayGameStage;
                if (play != null)
                {
                    play.RandomBoxReward(receiveRewardList);
                }
            }
            // Refresh runs on the main-target dictionary as it stands; that data is only replaced
            // by the next main-info response.
            this.Refresh();

            if (this.OnReceiveRewardUpdate != null)
                this.OnReceiveRewardUpdate();
        }
    }

    /// <summary>
    /// 请求获取主线任务信息
    /// </summary>
    public void C2S_RequestTargetMainInfo()
    {
        // Requests the main-target list; the answer arrives in S2C_GotTargetMainInfo.
        pt_action_d002 msg = new pt_action_d002();
        msg.action = 1276;
        NetMsgMng.SendMsg(msg);
    }

    /// <summary>
    /// Sends the given id, widened to ulong, with an action-int packet; the id is converted with an
    /// unchecked cast, so a negative id becomes a large unsigned value.
    /// </summary>
    public void C2S_RequestEveryTargetInfo(int _id)
    {
        pt_action_int_d003 msg = new pt_action_int_d003();
        msg.action = 1275;
        msg.data = (ulong)_id;
        NetMsgMng.SendMsg(msg);
    }

    /// <summary>
    /// Claims the reward for the given id; a response comes back through S2C_GotRewardInfo.
    /// </summary>
    public void C2S_RequestTargetReward(int _id)
    {
        pt_action_int_d003 msg = new pt_action_int_d003();
        msg.action = 1280;
        msg.data = (ulong)_id;
        NetMsgMng.SendMsg(msg);
    }
    #endregion

    /// <summary>
    /// Both flags are reset first, so each call recomputes them from scratch from the main-target
    /// dictionary.
    /// </summary>
    protected void Refresh()
    {
        this.targetRedPoint = false;
        this.targetEffect = false;
        // While the function is closed, both flags stay false and OnTargetRedPointEvent is not
        // raised.
        if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.SevenTarget))
        {
            foreach (SevenTargetInfo info in this.sevenTargetInfoDic.Values)
            {
                if (!info.HasReceive)
                {
                    // Entries whose id has no config row are ignored and affect neither flag.
                    TargetMainRef target = ConfigMng.Instance.GetTargetMainRef(info.SevenID);
                    if (target != null)
                    {
                        // A red dot means progress has reached the configured count.
                        if (info.TargetNum >= target.valCount)
                            this.targetRedPoint = true;
                        // Example: with valCount 5, TargetNum 3 sets targetEffect, while TargetNum
                        // 5 sets targetRedPoint; every unclaimed entry with a config row sets
                        // exactly one of the two.
                        if (info.TargetNum < target.valCount)
                            this.targetEffect = true;
                    }
                }
            }

            // Raised once per Refresh, after all entries are checked, and only when the function
            // is open.
            if (this.OnTargetRedPointEvent != null)
                this.OnTargetRedPointEvent();
        }
    }

    /// <summary>
    /// Checks whether the function and tab are open; when they are closed it queues client message
    /// 163 before returning false, so callers only need to return.
    /// </summary>
    protected bool JugeIsFunOpen(int _systemID,int _tabID)
    {
       
        bool bOpen = GameCenter.mainPlayerMng.IsOpenFun((FunctionType)_systemID,_tabID);
        if (!bOpen)
            GameCenter.messageMng.AddClientMsg(163);

        return bOpen;
    }


    /// <summary>
    /// _sysTwo picks the tab or sub-window; values with no matching branch open nothing but may
    /// still trigger the open-check message.
    /// </summary>
    public void ActionToUI(FunctionType _type,int _sysTwo)
    {
        switch (_type)
        {            
            case FunctionType.Achievement:
                // Most cases call the gate first and return on failure, so a closed function opens
                // nothing.
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                GameCenter.uIMng.SwitchToUI(GUIType.ACHIEVEMENT);
                break;
            case FunctionType.Bag:
                GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
                break;
            case FunctionType.Forging:
                if (!JugeIsFunOpen((int)_type,_sysTwo))
                    return;
                // Forging needs at least one equipped item; with none, the method returns silently
                // without a message.
                if (GameCenter.inventoryMng.EquipDictionary.Count == 0)
                    return;
                // Example: _sysTwo 3 opens STRENG on RECAST; a value such as 5 passes both checks
                // and opens no window.
                if(_sysTwo==1)
                 GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STRENG);
                if(_sysTwo==2)
                 GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STARUP);
                if(_sysTwo==3)
                 GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.RECAST);
                if (_sysTwo == 4)
                  GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.INLAY);
                break;
            case FunctionType.Skill:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
                if (_sysTwo == 3)
                    GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.MASTERY);
                break;
            case FunctionType.Relic:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                GameCenter.relicMng.C2S_RequestNeedItemNum();
                GameCenter.uIMng.SwitchToUI(GUIType.ANCIENTRELIC);
                break;
            case FunctionType.Entourage:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                // With no active entourage, the random chest window opens instead of the entourage
                // main window.
                if (GameCenter.entourageMng.CurActiveEntourageNum == 0)
                {
                    GameCenter.randomChestMng.JacketPotOpenType = JacketPotType.RANDCHEST;
                    GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
                }
                else
                {
                    GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE_MAIN);
                }
                break;

            case FunctionType.Pet:
                // Pet, Mount, Camp and WorldFight check openness for tab 1 regardless of _sysTwo,
                // which then only selects the sub-window.
                if (!JugeIsFunOpen((int)_type, 1))
                    return;
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.PET, SubGUIType.PETFOUDATION);
                if (_sysTwo == 2)
                    GameCenter.uIMng.SwitchToUI(GUIType.PET, SubGUIType.PETIMPROVEMENT);
                break;

            case FunctionType.Mount:
                if (!JugeIsFunOpen((int)_type, 1))
                    return;
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTCHANGE);
                if (_sysTwo == 2)
                    GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTFEED);
                if (_sysTwo == 3)
                    GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTEQ);
                break;

            case FunctionType.Union:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                // Passing the open check is not enough here: a player outside a guild gets client
                // message 358 instead of the window.
                if (GameCenter.mainPlayerMng.MainPlayerInfo.IsJoinedGuild)
                    GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN, SubGUIType.GUILDEDAILY);
                else
                    GameCenter.messageMng.AddClientMsg(358);
                break;
            case FunctionType.Dragon:
                if (!JugeIsFunOpen((int)_type,_sysTwo))
                    return;
                GameCenter.dungeonMng.C2S_RequestDGFreeNum();
                GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
                break;
            case FunctionType.Explore:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.POSTREWARD);
                if (_sysTwo == 3)
                    GameCenter.uIMng.SwitchToUI(GUIType.SEARCHTREASURE);
                break;
            case FunctionType.TestField:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                if (_sysTwo == 1)
                    NewTrialMainWnd.OpenTrialsWndByType(TrialsOpenType.Exp);
                if (_sysTwo == 2)
                    NewTrialMainWnd.OpenTrialsWndByType(TrialsOpenType.Gold);
                if (_sysTwo == 3)
                    NewTrialMainWnd.OpenTrialsWndByType(TrialsOpenType.Grass);
                break;
            case FunctionType.Luck:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                GameCenter.randomChestMng.JacketPotOpenType = JacketPotType.RANDCHEST;
                GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
                break;
            case FunctionType.Activate:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                GameCenter.uIMng.SwitchToUI(GUIType.GROWBOOK, SubGUIType.ACTIVITYEVERYDAYS);
                break;
            case FunctionType.HeroBattle:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER);
                break;
            case FunctionType.Camp:
                if (!JugeIsFunOpen((int)_type, 1))
                    return;
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.CAMPMAIN, SubGUIType.CAMPBASE);
                if (_sysTwo == 2)
                    GameCenter.uIMng.SwitchToUI(GUIType.CAMPMAIN, SubGUIType.CAMPFIGHT);
                break;
            case FunctionType.Boss:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
               
                GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSS);
                break;
            case FunctionType.Arena:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
               
                GameCenter.uIMng.SwitchToUI(GUIType.ARENE);
                break;
            case FunctionType.Abyss:
                 if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                 GameCenter.uIMng.SwitchToUI(GUIType.ABYSS);
                break;
            case FunctionType.FightPVP:
                 if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                 GameCenter.uIMng.SwitchToUI(GUIType.BATTLEFIELD);
                break;
            case FunctionType.WorldFight:
                // Only values 1, 3 and 4 map to a sub-window; 2 passes the gate and opens nothing.
                if (!JugeIsFunOpen((int)_type, 1))
                    return;
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNTRYFIGHTBASE);
                if (_sysTwo == 3)
                    GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNRYTASK);
                if (_sysTwo == 4)
                    GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.KINGSQUAREWAR);
                break;
            case FunctionType.Miliatry:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                GameCenter.uIMng.SwitchToUI(GUIType.MILITARY);
                break;
            // Growhappy, Title, the guild wage, red-box, dungeon, task and store cases, and
            // FittingRoom open without any open check.
            case FunctionType.Growhappy:
                GameCenter.uIMng.SwitchToUI(GUIType.GROWBOOK, SubGUIType.TREASUERBOOKSUBWND);
                break;
            case FunctionType.HeroExpedition:
                if (!JugeIsFunOpen((int)_type, _sysTwo))
                    return;
                // As with GuildHeroRent, an empty active entourage blocks the window without a
                // message.
                if (GameCenter.entourageMng.CurActiveEntourageNum == 0)
                    return;
                GameCenter.uIMng.SwitchToUI(GUIType.HEROEXPEDITION);
                break;
            case FunctionType.Title:
                if (_sysTwo == 1)
                    GameCenter.uIMng.SwitchToUI(GUIType.INFORMATION, SubGUIType.TITLE);
                break;
            // These two build their window with GenGUI rather than SwitchToUI.
            case FunctionType.GuildWages:
                GameCenter.uIMng.GenGUI(GUIType.GUILDWAGES);
                break;
            case FunctionType.GuildRedBox:
                GameCenter.uIMng.GenGUI(GUIType.GUILDREDBOX);
                break;
            case FunctionType.GuildHeroRent:
                // Gated on HeroExpedition at tab 1, not on its own function type.
                if (!JugeIsFunOpen((int)FunctionType.HeroExpedition, 1))
                    return;
                if (GameCenter.entourageMng.CurActiveEntourageNum == 0)
                    return;
                // The guild main window is released before the sub-window opens, so both are not
                // shown at once.
                GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
                GameCenter.uIMng.SwitchToUI(GUIType.HERORENT);
                break;
            case FunctionType.GuildDungeon:
                GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
                GameCenter.uIMng.SwitchToUI(GUIType.GUILDNEWDUNGEON);
                break;
            case FunctionType.GuildTask:
                GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
                GameCenter.uIMng.SwitchToUI(GUIType.GUILDEDAILY);
                break;
            case FunctionType.GuildStore:
                GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
                GameCenter.uIMng.SwitchToUI(GUIType.GUILDSTROE);
                break;
            case FunctionType.FittingRoom:
                GameCenter.uIMng.SwitchToUI(GUIType.FITTINGROOM, SubGUIType.CLOTH);
                break;

            // Unhandled function types do nothing.
            default:
                break;
        }

    }
}
