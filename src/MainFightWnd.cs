/*
 * Runs the main in-game HUD. It wires click handlers to HUD buttons, subscribes to events on the
 * GameCenter managers, and keeps indicators such as the experience bar, full-bag tip, ping,
 * countdowns and the guild, red-packet, escort and feature-unlock buttons in step with manager
 * state. Awake attaches the click handlers, does a first refresh and sends the initial server
 * requests. HandEvent(true) subscribes the refresh methods and then calls most of them once, so
 * the HUD matches current state before any event fires; HandEvent(false) removes the
 * subscriptions. Update polls network delay and the clock every 30 frames, and many handlers only
 * read manager state, toggle GameObjects or open another window through uIMng.
 */
using UnityEngine;
using System;

public class MainFightWnd : GUIBase
{
    public UIProgressBar ExpProgess;
    public CanDisButton bagBut;
    public GameObject fullBagTip;
    public BetterItemTip itemTip;
    public NewSkillTip skillTip;
    public UILabel ExpLable;
    public UIButton guildApplyBtn; 
    public SysFunctionWnd sysFunWnd;
    public SysProFun sysProFun;
    public GameObject powerSaveBtn;
    public TweenAlpha pingState;
    public UILabel pingValue;
    public ProgressItemUI progressUI;
    public GameObject pingValueObj;
    public UILabel timeNow;
    public UIButton dart;  //武士护送
    public UIButton guildeInvite;

    public GameObject rockerObject;
    public UIButton countryCall;
    public GameObject callObj;
    /// <summary>
    /// Countdown shown in place of callObj while the call-everybody cooldown runs; RefreshCallTime
    /// and the timer's timeout swap the two.
    /// </summary>
    public UITimer cdTimer;
    public GameObject dartStayObj;
    public GameObject dartProtectObj;
    public GameObject redBoxBtn;
    public GameObject passwordRedBoxBtn;
    public GameObject friendHistory;
    public UIButton systemFindBackBtn;
    public GameObject guildTeamCopyBtn;
    public GameObject adventureMallBtn;
    /// <summary>
    /// Counts down to the next adventure store refresh; on timeout it hides adventureMallBtn and
    /// zeroes the store's FreshTimes.
    /// </summary>
    public UITimer adventureMallTimes;
    public GameObject AbyssBoxPrompt;
    /// <summary>
    /// DownTime and LeaveFor are shown alternately: RefreshTime shows the countdown and hides
    /// LeaveFor, OutTime does the reverse.
    /// </summary>
    public UITimer DownTime;  // 时间
    public GameObject LeaveFor; // 剩余时间为

    /// <summary>
    /// Reset to false at the start of each GetNewEquipments pass. Once set, it stays true for the
    /// rest of that pass, so every later add_buff item in the same pass is skipped too.
    /// </summary>
    private bool isHasbuff;//是否有神装藏宝图buff

    /// <summary>
    /// 初始化事件监听
    /// </summary>
    void Awake()
    {
        // Each click handler is attached only when its reference is assigned, so the window runs
        // with any of these buttons left empty in the inspector.
        if (bagBut != null)
        {
            UIEventListener.Get(bagBut.gameObject).onClick = TurnToBagWnd;
        }
        if (countryCall != null)
        {
            UIEventListener.Get(countryCall.gameObject).onClick = CallEverybody;
        }
        if (systemFindBackBtn != null)
        {
            UIEventListener.Get(systemFindBackBtn.gameObject).onClick = OnClickSystemFindBack;
        }
        if (AbyssBoxPrompt != null)
        {
            UIEventListener.Get(AbyssBoxPrompt.gameObject).onClick = OpenPrompt;
        }
        // First refreshes before any event arrives. CheckNoFindBack ignores its two arguments, and
        // RefreshBaseDate with the Exp tag recomputes the bar from the player's current
        // experience, so the 0 passed here is never read.
        CheckFullBag();
        CheckNoFindBack(0, 0);
        RefreshBaseDate(ActorBaseTag.Exp, 0, false);
        if (pingValueObj != null)
        {
            UIEventListener.Get(pingState.gameObject).onClick = OnClickPing;
        }
        if (guildApplyBtn != null)
        {
            UIEventListener.Get(guildApplyBtn.gameObject).onClick = TurnToGuildApply;
        }
        if (guildeInvite != null)
        {
            UIEventListener.Get(guildeInvite.gameObject).onClick = TurnToGuildInvited;
        }
        if (redBoxBtn != null)
        {
            UIEventListener.Get(redBoxBtn.gameObject).onClick = OnClickRedBox;
        }
        if (passwordRedBoxBtn != null)
        {
            UIEventListener.Get(passwordRedBoxBtn.gameObject).onClick = OnClickPasswordRedBox;
        }
        if (guildTeamCopyBtn != null)
        {
            UIEventListener.Get(guildTeamCopyBtn.gameObject).onClick = OnClickTeamCopy;
        }
        if (adventureMallBtn != null)
        {
            UIEventListener.Get(adventureMallBtn.gameObject).onClick = OnClickAdventureMall;
        }
        if (friendHistory != null)
        {
            UIEventListener.Get(friendHistory.gameObject).onClick = OnClickFriendHietory;
        }
        if (powerSaveBtn != null)
        {
            UIEventListener.Get(powerSaveBtn.gameObject).onClick = OnClickPowerSave;
        }
        // Server requests issued once per Awake. The two guild requests go out only when the main
        // player has joined a guild, and the open-service timer request only when
        // OpenServiceWholeTimes is positive.
        GameCenter.changeLineMng.C2S_RequestLineDate();
        // 推送数据
        if (GameCenter.mainPlayerMng.MainPlayerInfo.IsJoinedGuild)
        {
            GameCenter.guildMng.C2S_RequestRedBoxTimes();
            GameCenter.guildMng.C2S_RequestGuildTeamInfo();
        }
        GameCenter.commonRewardMng.C2S_AskServerData(RewardSystemType.OnlineReward);
        GameCenter.sevenTargetMng.C2S_RequestTargetMainInfo();
        if (GameCenter.openServiceMng.OpenServiceWholeTimes > 0)
        {
            GameCenter.openServiceMng.C2S_ReqOpenServiceWholeTimer();
        }
        GameCenter.randomChestMng.C2S_AskLuckyCicleTimes();
        GameCenter.campMng.C2S_AskCountryWarTime();
    }

    /// <summary>
    /// 更新外网延
    /// </summary>
    private void Update()
    {
        // Runs only on every 30th frame, about twice a second at 60 fps, so the labels are not
        // rewritten each frame.
        if (UnityEngine.Time.frameCount % 30 == 0)
        {
            if (pingState != null && pingValue != null)
            {
                
                // The delay, in milliseconds, falls into three bands. Up to 200 shows green with
                // the blink tween off and progress level 5. From 201 to 500 shows yellow with a
                // 0.5 s blink and level 3. Above 500 shows red with a 0.25 s blink and level 1.
                // For example, 350 ms lands in the yellow band.
                long value = GameCenter.instance.NetDelayTime;//时间单位：毫秒
                pingValue.text = value.ToString();
                if (value <= 200)
                {
                    pingState.enabled = false;
                    pingValue.color = Color.green;
                    progressUI.SetValue(5);
                }
                else if (value > 200)
                {
                    pingState.enabled = true;
                    if (value > 500)
                    {
                        pingState.duration = 0.25f;
                        pingValue.color = Color.red;
                        progressUI.SetValue(1);
                    }
                    else
                    {
                        pingState.duration = 0.5f;
                        pingValue.color = Color.yellow;
                        progressUI.SetValue(3);
                    }
                }
            }
            if (timeNow != null)
            {
                timeNow.text = GameCenter.mainPlayerMng.TimeNow;
            }
        }
    }

    /// <summary>
    /// 添加删除消息处理
    /// </summary>
    /// <param name="_bind"></param>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // On bind, every refresh method is subscribed and then most are called once, so the HUD
        // shows current manager state without waiting for the next event. The unbind branch
        // removes the handlers again.
        if (_bind)
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshBaseDate;
            GameCenter.loginMng.UpdateMainPlayInfoEvent += UpdateMainPlayInfo;
            GameCenter.inventoryMng.OnBetterEquip += GetNewEquipments;
            GameCenter.skillMng.OnGetNewSkill += GetNewSkill;
            GameCenter.inventoryMng.OnBackpackUpdate += CheckFullBag;
            GameCenter.systemFindBackMng.OnSystemFindBackItemInfoUpdate += CheckNoFindBack;
            // Requests the find-back list on every bind; the button itself is set from totalInfo
            // by CheckNoFindBack, subscribed on the line above.
            GameCenter.systemFindBackMng.C2S_ApplySystemFindBackInfoList();
            GameCenter.mainPlayerMng.UpdateOpenFun += SysOpenFunction;
            GameCenter.mainPlayerMng.DoOpenFun += NewSysOpenFun;
            GameCenter.guildMng.OnTipChangeEvent += CheckGuildMember;
            GameCenter.taskMng.OnTaskListUpdate += DartBtn;
            GameCenter.taskMng.updateSingleTask += DartBtnUpdateTask;
            GameCenter.curMainPlayer.DartAlongEvent += SetDartBtn;
            GameCenter.sceneMng.SceneStateChange += RefreshRocker;
            GameCenter.campMng.OnRefreshCallTimeEvent += RefreshCallTime;
            GameCenter.guildMng.UpdateInvitedDataEvent += SetGuildeInviteBtn;
            GameCenter.guildMng.OnGuildRedBoxTimerUpdate += RefRedBoxBtn;
            GameCenter.commonHeroEquipMng.OnNewPasswordRedEvent += RefPasswordRedBoxBtn;
            GameCenter.commonHeroEquipMng.OnPasswordRedStateUpdate += RefPasswordRedBoxBtn;
            GameCenter.guildMng.OnGetDungeonPlayerEvent += RefGuildTeamCopyBtn;
            GameCenter.guildMng.GuildeOperatorEvent += RefGuildTeamCopyBtn;
            GameCenter.mallMng.OnAdventureStoreUpdate += RefAdventureMall;
            GameCenter.newMyFriendMng.OnHistoryInfoUpdate += RefFriendHietoryBtn;
            GameCenter.abyssBoxMng.AbyssBoxInformationShow += ExistAbyssBox;

            // Initial sync calls. DartBtnUpdateTask ignores its argument, so null is accepted, and
            // NewSysOpenFun returns at once when SysFunOpenID is 0.
            RefreshCallTime();
            CheckFullBag();
            SetSysOpenFun();
            NewSysOpenFun(GameCenter.mainPlayerMng.SysFunOpenID);
            DartBtnUpdateTask(null);
            CheckGuildMember();
            SetGuildeInviteBtn();
            RefRedBoxBtn();
            RefPasswordRedBoxBtn();
            RefGuildTeamCopyBtn();
            RefAdventureMall();
            ExistAbyssBox();
        }
        else
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshBaseDate;
            GameCenter.inventoryMng.OnBackpackHaveRewardBox -= GetNewEquipment;
            GameCenter.inventoryMng.OnBackpackAddItem -= GetNewEquipment;
            GameCenter.skillMng.OnGetNewSkill -= GetNewSkill;
            GameCenter.inventoryMng.OnBackpackUpdate -= CheckFullBag;
            GameCenter.mainPlayerMng.UpdateOpenFun -= SysOpenFunction;
            GameCenter.mainPlayerMng.DoOpenFun -= NewSysOpenFun;
            GameCenter.guildMng.OnTipChangeEvent -= CheckGuildMember;
            GameCenter.inventoryMng.OnLvUseTreasure -= GetNewEquipment;
            GameCenter.taskMng.OnTaskListUpdate -= DartBtn;
            GameCenter.taskMng.updateSingleTask -= DartBtnUpdateTask;
            GameCenter.curMainPlayer.DartAlongEvent -= SetDartBtn;
            GameCenter.campMng.OnRefreshCallTimeEvent -= RefreshCallTime;
            GameCenter.sceneMng.SceneStateChange -= RefreshRocker;
            GameCenter.loginMng.UpdateMainPlayInfoEvent -= UpdateMainPlayInfo;
            GameCenter.guildMng.UpdateInvitedDataEvent -= SetGuildeInviteBtn;
            GameCenter.guildMng.OnGuildRedBoxTimerUpdate -= RefRedBoxBtn;
            GameCenter.commonHeroEquipMng.OnNewPasswordRedEvent -= RefPasswordRedBoxBtn;
            GameCenter.commonHeroEquipMng.OnPasswordRedStateUpdate -= RefPasswordRedBoxBtn;
            GameCenter.guildMng.OnGetDungeonPlayerEvent -= RefGuildTeamCopyBtn;
            GameCenter.guildMng.GuildeOperatorEvent -= RefGuildTeamCopyBtn;
            GameCenter.mallMng.OnAdventureStoreUpdate -= RefAdventureMall;
            GameCenter.newMyFriendMng.OnHistoryInfoUpdate -= RefFriendHietoryBtn;
            GameCenter.systemFindBackMng.OnSystemFindBackItemInfoUpdate -= CheckNoFindBack;
            GameCenter.abyssBoxMng.AbyssBoxInformationShow -= ExistAbyssBox;
            GameCenter.inventoryMng.OnBetterEquip -= GetNewEquipments;
        }
    }

    void UpdateMainPlayInfo()
    {
        // Removing before adding keeps exactly one subscription on whatever object MainPlayerInfo
        // now returns. C# ignores removal of a handler that is not attached, so the first line
        // does no harm.
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshBaseDate;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshBaseDate;
    }
    /// <summary>
    /// 刷新摇杆显示
    /// </summary>
    /// <param name="_sucess"></param>
    void RefreshRocker(bool _sucess)
    {
        // The joystick follows the scene-state flag. The call button is re-evaluated only on a
        // successful change, because RefreshCallTime depends on the scene type.
        if (rockerObject != null)
        {
            rockerObject.SetActive(_sucess);
        }
        if (_sucess)
        {
            this.RefreshCallTime();
        }
    }
    /// <summary>
    /// 刷新玩家的经验值
    /// </summary>
    /// <param name="tag"></param>
    /// <param name="value"></param>
    /// <param name="_fromAbility"></param>
    void RefreshBaseDate(ActorBaseTag tag, int value, bool _fromAbility)
    {

        // Only the Exp tag does anything; every other base attribute change is ignored.
        switch (tag)
        {
            case ActorBaseTag.Exp:
                // Casting MaxExp to float makes this a floating-point division. For 250 of 1000
                // exp, v is 0.25, the bar fills a quarter and the label reads 25.00%. Clamp01 caps
                // overflow such as 1200 of 1000 at 1, which reads 100.00%.
                float v = Mathf.Clamp01((GameCenter.curMainPlayer.actorInfo.CurExp / (float)GameCenter.curMainPlayer.actorInfo.MaxExp));
                if (ExpProgess != null)
                {
                    ExpProgess.value = v;
                }
                if (ExpLable != null)
                {
                    ExpLable.text = (v * 100f).ToString("0.00") + "%";

                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 刷新召唤倒计时
    /// </summary>
    void RefreshCallTime()
    {
        // The call button exists only for the office leader inside the country-war field. Anywhere
        // else it is hidden and the cooldown widgets are left as they are.
        if (GameCenter.curGameStage.SceneType != SceneType.COUNTRYWARFIELD ||
            GameCenter.mainPlayerMng.MainPlayerInfo.CampLeaderID !=CampLeaderTag.CAMP_OFFICE_LEADER)//非官衙长
        {
            countryCall.gameObject.SetActive(false);
        }
        else
        {
            countryCall.gameObject.SetActive(true);
            int time = GameCenter.campMng.CallCDtime;
            // A CallCDtime of 0 means the call is ready: the button is enabled, the icon is shown
            // and the timer is hidden.
            if (time == 0)
            {
                countryCall.isEnabled = true;
                callObj.SetActive(true);
                cdTimer.gameObject.SetActive(false);
            }
            else
            {
                countryCall.isEnabled = false;
                callObj.SetActive(false);
                cdTimer.gameObject.SetActive(true);
                // The timer gets an end point on the realtimeSinceStartup clock, truncated to
                // whole seconds. A 30 s cooldown started at 100.7 s gives 30 + 100 = 130.
                cdTimer.StartTimer(time + (int)(Time.realtimeSinceStartup));
                // Each pass replaces onTimeOut, so only the latest delegate restores the ready
                // state when the countdown ends.
                cdTimer.onTimeOut = delegate(GameObject x)
                    {
                        countryCall.isEnabled = true;
                        callObj.SetActive(true);
                        cdTimer.gameObject.SetActive(false);
                    };
            }
        }
    }
    /// <summary>
    /// 设置背包满的显示
    /// </summary>
    void CheckFullBag()
    {
        // fullBagTip mirrors IsBagFull. On each backpack change the item tip, if it is showing, is
        // asked to re-check its item.
        if (fullBagTip != null)
        {
            fullBagTip.gameObject.SetActive(GameCenter.inventoryMng.IsBagFull);
        }
        if (itemTip != null && itemTip.gameObject.activeSelf)
        {
            itemTip.CheckItemHadUse();
        }
    }

    /// <summary>
    /// The two int parameters only match the event's signature and are never read. The button is
    /// visible whenever totalInfo holds any entry and the reference still exists.
    /// </summary>
    void CheckNoFindBack(int x, int y)
    {
        if (GameCenter.systemFindBackMng.totalInfo.Count == 0 && systemFindBackBtn != null)
        {
            systemFindBackBtn.gameObject.SetActive(false);
        }
        else if (systemFindBackBtn != null)
        {
            systemFindBackBtn.gameObject.SetActive(true);
        }
    }

    void CloseFindBack()
    {
        // The button is hidden first, so the activeSelf test below holds. The button is then
        // destroyed and the field cleared, and the null checks in CheckNoFindBack leave it alone
        // from then on.
        this.systemFindBackBtn.gameObject.SetActive(false);
        if (!systemFindBackBtn.gameObject.activeSelf)
        {
            Destroy(systemFindBackBtn);
            systemFindBackBtn = null;
        }
    }

    /// <summary>
    /// Scans the backpack and hands at most one item per pass to GetNewEquipment, which may still
    /// decline to show it. An item qualifies only if IsCanTip is set, it has a slot or is a
    /// consumable, its NeedProf matches the player's profession or KProf.ALL, and its UseReqLevel
    /// is at or below the player's level.
    /// </summary>
    void GetNewEquipments()
    {
        isHasbuff = false;
        foreach (int id in GameCenter.inventoryMng.BackPackDictionary.Keys)
        {
            if (!GameCenter.inventoryMng.BackPackDictionary[id].IsCanTip) { continue; }//如果该物品是不需要提示的则跳过下一物品
            if ((GameCenter.inventoryMng.BackPackDictionary[id].Slot != EquipmentPlace.NULL) || GameCenter.inventoryMng.BackPackDictionary[id].Family== EquipmentFamily.CONSUMABLES )//装备物品或者时消耗品
            {
                if ((GameCenter.inventoryMng.BackPackDictionary[id].NeedProf == GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
                    || (GameCenter.inventoryMng.BackPackDictionary[id].NeedProf == (int)KProf.ALL))//职业适合
                {
                    if(GameCenter.inventoryMng.BackPackDictionary[id].UseReqLevel <= GameCenter.mainPlayerMng.MainPlayerInfo.Level)//玩家等级满足要求
                    {
                        // add_buff items are passed on only when no active buff has the
                        // BUFF_ADD_ALMOST_WORTH type. When one is found, the scan moves on to the
                        // next backpack item.
                        if (GameCenter.inventoryMng.BackPackDictionary[id].ActionType == EquipActionType.add_buff)
                        {
                            foreach (int buffID in GameCenter.mainPlayerMng.MainPlayerInfo.BuffList.Keys)
                            {
                                BuffInfo tempBuff = GameCenter.mainPlayerMng.MainPlayerInfo.BuffList[buffID] as BuffInfo; 
                                if (tempBuff.BuffTypeID == (int)BuffTypeID.BUFF_ADD_ALMOST_WORTH)//战场的时候有buff，直接过掉
                                {
                                    isHasbuff = true;
                                }
                            }
                            if (!isHasbuff)
                            {
                                GetNewEquipment(GameCenter.inventoryMng.BackPackDictionary[id]);
                                break;
                            }
                        }
                        else
                        {
                            // Timed items are passed on only once CountTime has reached 0. For
                            // example, CountTime 120 skips this item and the scan continues.
                            if (GameCenter.inventoryMng.BackPackDictionary[id].IsNeedCountTime)//消耗品是否有时间限制
                            {
                                if (GameCenter.inventoryMng.BackPackDictionary[id].CountTime > 0)
                                {
                                    continue;
                                }
                                GetNewEquipment(GameCenter.inventoryMng.BackPackDictionary[id]);
                                break;
                            }
                            else
                            {
                                // Untimed consumables go straight through. Equipment goes through
                                // when its slot is empty or when its BaseGS is strictly higher
                                // than the equipped item's. With 500 equipped, 520 prompts, while
                                // an equal 500 keeps scanning.
                                if (GameCenter.inventoryMng.BackPackDictionary[id].Family == EquipmentFamily.CONSUMABLES)
                                {
                                    GetNewEquipment(GameCenter.inventoryMng.BackPackDictionary[id]);
                                    break;
                                }
                                if (!GameCenter.inventoryMng.EquipDictionary.ContainsKey(GameCenter.inventoryMng.BackPackDictionary[id].Slot))//玩家该位置没有装备时
                                {
                                    GetNewEquipment(GameCenter.inventoryMng.BackPackDictionary[id]);
                                    break;
                                }
                                else if (GameCenter.inventoryMng.EquipDictionary[GameCenter.inventoryMng.BackPackDictionary[id].Slot].BaseGS < GameCenter.inventoryMng.BackPackDictionary[id].BaseGS)//比已装备的装备武力值要高
                                {
                                    GetNewEquipment(GameCenter.inventoryMng.BackPackDictionary[id]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 御赐宝箱是否满足打开条件：
    /// 1、按位置穿戴的
    /// 2、能用的消耗品
    /// 3、更好的装备 
    /// (同时满足以上条件弹输出提示框)
    /// </summary>
    /// <param name="equipInfo"></param>
    void GetNewEquipment(EquipmentInfo equipInfo)
    {
        // Nothing is shown until IsOpenFun(FunctionType.Bag, 1) holds. EID 1831 and add_dress
        // items never get a tip.
        if (!GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Bag, 1) || equipInfo.EID == 1831//1831是经验药水
            || equipInfo.ActionType == EquipActionType.add_dress)
            return;
        // The branches are tried in order: usable gear for an empty slot, gear that IsBetter than
        // what is equipped, a mount within level that is not still counting down, or a consumable
        // usable by level and profession. Each one ends in the same FillNewItem call.
        if (equipInfo.Slot != EquipmentPlace.NULL && !GameCenter.inventoryMng.EquipDictionary.ContainsKey(equipInfo.Slot)
            && InventoryUtility.CheckClass(equipInfo, GameCenter.curMainPlayer.Prof))//按位置穿戴
        {
            if (itemTip != null)
            {
                itemTip.gameObject.SetActive(true);
                itemTip.FillNewItem(equipInfo);
            }
        }
        else if (equipInfo.Slot != EquipmentPlace.NULL && GameCenter.inventoryMng.EquipDictionary.ContainsKey(equipInfo.Slot)//更好的装备
            && equipInfo.IsBetter(GameCenter.inventoryMng.EquipDictionary[equipInfo.Slot]))
        {
            if (itemTip != null)
            {
                itemTip.gameObject.SetActive(true);
                itemTip.FillNewItem(equipInfo);
            }
        }
        else if (equipInfo.OldSort == (int)ConfigMng.ItemType.HORSE_MOUNT//坐骑
            && equipInfo.UseReqLevel <= GameCenter.curMainPlayer.actorInfo.Level)
        {
            if (equipInfo.IsNeedCountTime && equipInfo.CountTime > 0)
                return;
            if (itemTip != null)
            {
                itemTip.gameObject.SetActive(true);
                itemTip.FillNewItem(equipInfo);
            }
        }
        else if (equipInfo.Family == EquipmentFamily.CONSUMABLES//能用的消耗品
            && equipInfo.UseReqLevel <= GameCenter.curMainPlayer.actorInfo.Level
            && (equipInfo.NeedProf == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || equipInfo.NeedProf == (int)KProf.ALL))
        {
            if (itemTip != null)
            {
                itemTip.gameObject.SetActive(true);
                itemTip.FillNewItem(equipInfo);
            }
        }
    }

    /// <summary>
    /// 判断功能图表的状态
    /// </summary>
    void CheckGuildMember()
    {
        // Hidden when the union function is closed or the player has no guild.
        if (!GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Union) || GameCenter.guildMng.MyGuildInfo == null)
        {
            guildApplyBtn.gameObject.SetActive(false);
            return;
        }
        // Shown only when there are pending applicants or NewMemberTip is set, and also the
        // guild's approval authority is non-zero and the player's position is not MEMBER.
        if (GameCenter.guildMng.MyGuildInfo.NewMemberList.Count != 0 || GameCenter.guildMng.NewMemberTip)
        {
            if (GameCenter.guildMng.MyGuildInfo.Authority.approval == 0 || GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.MEMBER)
            {
                guildApplyBtn.gameObject.SetActive(false);
            }
            else
            {
                guildApplyBtn.gameObject.SetActive(true);
            }
        }
        else
        {
            guildApplyBtn.gameObject.SetActive(false);
        }
    }

    void TurnToGuildApply(GameObject obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.GUILDMEMAPPLY);
    }

    void TurnToGuildInvited(GameObject obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.GUILDEINVITED);
    }

    void GetNewSkill(SkillInfo skillInfo)
    {
        // A null skill or a missing tip widget is ignored; otherwise the tip is activated before
        // it is filled.
        if (this.skillTip != null && skillInfo != null)
        {
            this.skillTip.gameObject.SetActive(true);
            this.skillTip.FillSkillInfo(skillInfo);
        }
    }
    void TurnToBagWnd(GameObject obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
    }

    void CallEverybody(GameObject obj)
    {
        // Diamonds and bound diamonds are added together and must reach 100; 60 + 30 = 90 falls
        // short. Below that, message 137 is shown with a callback that opens the recharge window.
        // Otherwise message 289 asks for confirmation, and only its first callback sends the call
        // request.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount + GameCenter.mainPlayerMng.MainPlayerInfo.BindDiamondCount < 100)
        {
            GameCenter.messageMng.AddClientMsg(137, delegate(object[] a)
            {
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP);
            });
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(289, delegate(object[] a)
            {
                GameCenter.campMng.C2S_CallEveryBody();
            }, delegate(object[] a)
            {
                return;
            });
        }
    }

    void OnClickSystemFindBack(GameObject obj)
    {
        // Unsubscribing before the request stops the next find-back update from running
        // CheckNoFindBack for this window. The button is then hidden and destroyed before the
        // window opens with the SYSTEMFINDBACK open type.
        GameCenter.systemFindBackMng.OnSystemFindBackItemInfoUpdate -= CheckNoFindBack;
        CloseFindBack();
        GameCenter.systemFindBackMng.C2S_ApplySystemFindBackInfoList();
        GameCenter.randomChestMng.JacketPotOpenType = JacketPotType.SYSTEMFINDBACK;
        GameCenter.uIMng.SwitchToUI(GUIType.JACKETPOTSYSTEMFINDBACK);
    }

    /// <summary>
    /// 打开节能界面
    /// </summary>
    void OnClickPowerSave(GameObject obj)
    {
        // Ignored while power saving is already on. Otherwise every window is switched off through
        // GUIType.NONE and the current newbie guide step is skipped before the power-saving window
        // is created.
        if (!GameCenter.systemSettingMng.IsPowerSaving)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.NONE);
            GameCenter.newbieGuideMng.SkipGuideOperator();
            GameCenter.uIMng.GenGUI(GUIType.POWERSAVING, true);
        }
    }

    void OnClickPing(GameObject _obj)
    {
        // Only shows the ping detail object; nothing in this window hides it again.
        pingValueObj.SetActive(true);
    }

    /// <summary>
    /// 点击领取红包按钮
    /// </summary>
    void OnClickRedBox(GameObject _obj)
    {
        GameCenter.guildMng.C2S_RequestGotRedBox();
    }

    /// <summary>
    /// 点击领取密码红包按钮
    /// </summary>
    void OnClickPasswordRedBox(GameObject _obj)
    {
        GameCenter.commonRewardMng.RewardSystemTypeToggle = RewardSystemType.PassWordRed;
        GameCenter.uIMng.SwitchToUI(GUIType.PASSWORDRED);
    }

    //点击好友尸体显示，请求历史好友信息
    void OnClickFriendHietory(GameObject _obj)
    {
        // An existing friend window is released first. FRIEND is then switched to, and
        // HISTORYITEMS is opened with FRIEND as the second argument. The history flag is cleared
        // and the head icon hidden, so the icon stays off until RefFriendHietoryBtn sees new
        // history.
        if (GameCenter.uIMng.GetGui<NewFriendMainWnd>(string.Empty) != null)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.FRIEND);
        }
        GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
        GameCenter.uIMng.SwitchToUI(GUIType.HISTORYITEMS, GUIType.FRIEND);
        GameCenter.newMyFriendMng.HasHistory = false;
        if (friendHistory != null)
        {
            friendHistory.SetActive(false);
        }

    }

    /// <summary>
    /// 简介团本按钮
    /// </summary>
    /// <param name="_obj"></param>
    void OnClickTeamCopy(GameObject _obj)
    {
        // The team-info request is one-shot per flag: FirstRequestTeamInfo is cleared before the
        // request, so later clicks skip it. Chairman and vice-chairman open the application
        // window, and everyone else opens the player window.
        if (GameCenter.guildMng.FirstRequestTeamInfo)
        {
            GameCenter.guildMng.FirstRequestTeamInfo = false;
            GameCenter.guildMng.C2S_RequestGuildTeamInfo();
        }
        if (GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.CHAIRMAN
            || GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.VICECHAIRMAN)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.GUILDDUNGEONAPPLY);
        }
        else
        {
            GameCenter.uIMng.SwitchToUI(GUIType.GUILDDUNGEONPLAYER);
        }
    }

    /// <summary>
    /// 打开冒险商店界面
    /// </summary>
    /// <param name="_obj"></param>
    void OnClickAdventureMall(GameObject _obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.ADVENTUREMALL);
    }

    /// <summary>
    /// 冒险商店刷新时间触发
    /// </summary>
    void RefAdventureMall()
    {
        // Seconds left until the store refresh. For example, FreshTimes 3600 with CurTime 3000
        // gives a 600 s countdown, and any value of 0 or less hides the button.
        int deletime = GameCenter.mallMng.FreshTimes - GameCenter.mainPlayerMng.CurTime;
        if (deletime > 0)
        {
            if (adventureMallBtn != null)
            {
                adventureMallBtn.SetActive(true);
            }
            if (adventureMallTimes != null)
            {
                adventureMallTimes.timeShowMode = UITimer.TimeShowMode.Electron;
                // Unlike the call and abyss timers, this one is given a length in seconds rather
                // than an end point.
                adventureMallTimes.StartIntervalTimer(deletime);
                // Once FreshTimes is zeroed, a later RefAdventureMall computes 0 - CurTime, which
                // is not positive, and keeps the button hidden.
                adventureMallTimes.onTimeOut = delegate(GameObject x) 
                {
                    if (adventureMallBtn != null)
                    {
                        adventureMallBtn.SetActive(false);
                    }
                    // 防止服务器推送数据为0的时候 冒险商店没有倒计时结束
                    GameCenter.mallMng.FreshTimes = 0;
                };
            }
        }
        else
        {
            if (adventureMallBtn != null)
            {
                adventureMallBtn.SetActive(false);
            }
        }
       
    }

    #region 藏宝图实现

    public void OpenPrompt(GameObject _obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.ABYSSBOX);
    }

    /// <summary>
    /// 藏宝图宝箱刷新显示
    /// </summary>
    public void ExistAbyssBox()
    {
        // Whether the box prompt appears depends only on the config having an abyss box entry for
        // the player's current scene; when it does, the countdown is refreshed as well.
        int SceneID = GameCenter.mainPlayerMng.MainPlayerInfo.SceneID;
        if(ConfigMng.Instance.GetAbyssBoxRefBySceneID(SceneID) != null)
        {
            AbyssBoxPrompt.SetActive(true);
            RefreshTime();
        }
        else
        {
            AbyssBoxPrompt.SetActive(false);
        }
    }

    /// <summary>
    /// 更新时间
    /// </summary>
    public void RefreshTime()
    {
        // BoxRefTime holds the seconds to the next box. With 60 at realtime 100.4, the end point
        // is 60 - 1 + 100 = 159. The timer's target is written to BoxInfoTime, which is set to 0
        // once no time remains.
        if (GameCenter.abyssBoxMng.BoxRefTime > 0 )
        {
            int time = GameCenter.abyssBoxMng.BoxRefTime;
            // The countdown is shown and LeaveFor hidden only when switching over from the expired
            // state.
            if (!DownTime.gameObject.activeSelf)
            {
                DownTime.gameObject.SetActive(true);
                LeaveFor.SetActive(false);
            }
            DownTime.StartTimer(time - 1 + (int)(Time.realtimeSinceStartup));
            DownTime.onTimeOut = delegate(GameObject x)
            {
                OutTime();
            };
            GameCenter.abyssBoxMng.BoxInfoTime = DownTime.GetTargetTime();

        }
        else
        {
            GameCenter.abyssBoxMng.BoxInfoTime = 0;
            // 倒计时完毕时表现
            OutTime();
        }

    }

    /// <summary>
    /// 倒计时到点表现
    /// </summary>
    public void OutTime()
    {
        // Shows the expired state: countdown hidden and LeaveFor shown. The check avoids
        // re-activating LeaveFor when it is already visible.
        DownTime.gameObject.SetActive(false);
        if (!LeaveFor.activeSelf)
        {
            LeaveFor.SetActive(true);
        }
    }
    #endregion
    #region 功能开启处理

    protected void SysOpenFunction(int ID)
    {
        // Reacts to one unlock event by resolving its config entry. Only the bag type changes
        // anything, and it only ever enables the button. The entry's sysId is read directly, so
        // the config is expected to hold an entry for each raised ID.
        FunctionType type = (FunctionType)(ConfigMng.Instance.GetSysOpenRef(ID).sysId);
        switch (type)
        {
            case FunctionType.Bag:
                bagBut.SetOpenState(true);
                break;
        }
    }

    protected void SetSysOpenFun()
    {
        // Sets the bag button from the current open state, so unlike SysOpenFunction it can also
        // disable it.
        bagBut.SetOpenState((GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Bag, 1)));
    }

    /// <summary>
    /// 当功能开启时调用
    /// </summary>
    /// <param name="ID"></param>
    protected void NewSysOpenFun(int ID)
    {
        // ID 0 means there is no pending feature. Nothing happens without sysFunWnd or inside a
        // dungeon.
        if (ID == 0)
        {
            return;
        }
        if (sysFunWnd != null)
        {
            if (GameCenter.curGameStage.SceneType != SceneType.DUNGEONS)
            {
                SysOpenRef sysData = ConfigMng.Instance.GetSysOpenRef(ID);
                if (sysData != null)
                {
                    // A non-zero position clears the screen, releases any old box reward window
                    // and shows the unlock window for this ID. A zero position finishes the
                    // current unlock at once and, when guildId is non-zero, passes that ID to the
                    // newbie guide.
                    if (sysData.position != 0)
                    {
                        GameCenter.uIMng.SwitchToUI(GUIType.NONE);
                        GameCenter.uIMng.ReleaseGUI(GUIType.BOXREWARD);//打开新功能的时候关闭老的宝箱界面
                        sysFunWnd.gameObject.SetActive(true);
                        sysFunWnd.SetTipID(ID);
                    }
                    else
                    {
                        GameCenter.mainPlayerMng.FinishCurSysID();
                        //直接完成否则新手指引
                        if (sysData.guildId != 0)
                        {
                            GameCenter.newbieGuideMng.CurGuildInstanceID = sysData.guildId;
                        }
                    }
                }
            }

        }

    }

    protected void SysProFun(int ID)
    {
        if (sysProFun != null)
        {
            // Shows the entry's openTip. For OpenFun and CloseFun types, it applies every ID in
            // the comma-separated extraStr.
            SysFunProRef data = ConfigMng.Instance.GetSysFunProRef(ID);
            if (data != null)
            {
                PrboType type = (PrboType)data.prbo;
                sysProFun.SetFunName(data.openTip);
                if (type == PrboType.CloseFun || type == PrboType.OpenFun)
                {
                    string[] ss = data.extraStr.Split(',');
                    for (int i = 0; i < ss.Length; ++i)
                    {
                        // Empty pieces are skipped, so "3,,7" applies IDs 3 and 7. Any other
                        // non-numeric piece makes int.Parse throw.
                        if (string.IsNullOrEmpty(ss[i]))
                        {
                            continue;
                        }
                        SysProFun(int.Parse(ss[i]), type == PrboType.OpenFun);
                    }
                }
            }
        }
    }

    protected void SysProFun(int ID, bool isOpen)
    {
        // The progress widget is activated first, even when the ID turns out to have no config
        // entry.
        if (!sysProFun.gameObject.activeSelf)
        {
            sysProFun.gameObject.SetActive(true);
        }
        SysOpenRef sysData = ConfigMng.Instance.GetSysOpenRef(ID);
        if (sysData == null)
        {
            return;
        }
        switch ((FunctionType)sysData.sysId)
        {
            case FunctionType.Bag:
                // Opening plays the open tween and enables the bag. Closing uses the closed
                // visuals when the entry's position is 0, and otherwise keeps the open visuals
                // with StartTween(true, false). In both closing cases the bag is marked as not
                // open.
                if (isOpen)
                {
                    bagBut.OpenState();
                    bagBut.StartTween(true, true);
                    bagBut.SetOpenState(true);
                }
                else
                {
                    if (sysData.position == 0)
                    {
                        bagBut.CloseState();
                        bagBut.StartTween(false, false);
                    }
                    else
                    {
                        bagBut.OpenState();
                        bagBut.StartTween(true, false);
                    }
                    bagBut.SetOpenState(false);
                }
                
                break;

        }
    }
    #endregion

    //更新最新任务状态按钮
    private void DartBtnUpdateTask(TaskInfo _info)
    {
        // Ignores the task and re-evaluates the escort button with fixed arguments, which DartBtn
        // never reads.
        DartBtn(TaskDataType.Started, TaskType.Dart);
    }

    private void DartBtn(TaskDataType _datatype, TaskType _type)
    {
        // Visible only while a dart task exists and is not Finished. Whenever the button ends up
        // hidden, the PROTECTDART window is released too.
        dart.gameObject.SetActive(GameCenter.taskMng.GetDartTaskInfo() != null && GameCenter.taskMng.GetDartTaskInfo().TaskState != TaskStateType.Finished);
        if (!dart.gameObject.activeSelf) { GameCenter.uIMng.ReleaseGUI(GUIType.PROTECTDART); }
    }

    public void Dart()
    {
        // Toggles the escort state: the player returns to normal if already escorting, otherwise
        // starts escorting.
        if (GameCenter.curMainPlayer.CurFSMState == MainPlayer.EventType.ALONGDARK)
        {
            GameCenter.curMainPlayer.GoNormal();
        }
        else
        {
            GameCenter.curMainPlayer.DarkALong();
        }
    }

    //前端设置护送武士的状态显示和跳转按钮显示
    private void SetDartBtn(bool _flag)
    {
        // The two objects are mutually exclusive: the protect view shows while the flag is true,
        // the stay view otherwise.
        dartProtectObj.SetActive(_flag);
        dartStayObj.SetActive(!_flag);
    }

    /// <summary>
    /// 修改【组队邀请】按钮状态
    /// </summary>
    private void SetGuildeInviteBtn()
    {
        var _list = GameCenter.guildMng.guildeInvitedDataList;
        // Shown only when the invite list is non-null and holds at least one entry.
        guildeInvite.gameObject.SetActive(_list != null && _list.Count > 0);
    }
    /// <summary>
    /// 刷新军团红包的状态
    /// </summary>
    private void RefRedBoxBtn()
    {
        if (redBoxBtn != null)
        {
            // Visible only when RedBoxTimes is positive and HasRedBox is false. With RedBoxTimes
            // at 0 it is hidden whatever HasRedBox says.
            if (GameCenter.guildMng.RedBoxTimes > 0)
            {
                if (GameCenter.guildMng.HasRedBox)
                {
                    redBoxBtn.SetActive(false);
                }
                else
                {
                    redBoxBtn.SetActive(true);
                }
            }
            else
            {
                redBoxBtn.SetActive(false);
            }
        }

    }
    /// <summary>
    /// 刷新军团组队副本显示
    /// </summary>
    private void RefGuildTeamCopyBtn()
    {
        if (guildTeamCopyBtn != null)
        {
            if (GameCenter.guildMng.HasDisplayGuildBtn)
            {
                guildTeamCopyBtn.SetActive(true);
            }
            else
            {
                guildTeamCopyBtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新口令红包
    /// </summary>
    private void RefPasswordRedBoxBtn()
    {
        // When the Gift function is closed or the button is absent, the button is left as it was,
        // not hidden.
        if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Gift) && (passwordRedBoxBtn != null))
        {
            if (GameCenter.commonHeroEquipMng.HasNewPasswordRedBag)
            {
                passwordRedBoxBtn.SetActive(true);
            }
            else
            {
                passwordRedBoxBtn.SetActive(false);
            }
        }
    }

    //刷新历史好友按钮的显示
    private void RefFriendHietoryBtn()
    {
        if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Friend))
        {
            // HasHistory is consumed here, reset to false before the icon is shown. This method
            // only ever shows the icon; OnClickFriendHietory hides it.
            if (GameCenter.newMyFriendMng.HasHistory)//刷新时间发现新的历史记录了，将右上角的头像设置为可点击状态
            {
                GameCenter.newMyFriendMng.HasHistory = false;
                if (friendHistory != null)
                {
                    friendHistory.SetActive(true);
                }
            }
        }
    }
}
