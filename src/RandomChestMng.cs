/*
 * Tracks client state for chest draws and a prize-wheel feature, fed by server packets. CreateNew
 * returns the GameCenter instance after unregistering and re-running Init, or builds and
 * initializes a new one; Init loads DrawRef config, clears wheel data, registers packet handlers,
 * then sends the opening requests and hooks player and backpack updates. Each S2C_ handler casts
 * its packet, updates lists, dictionaries or counters, and then raises the matching Action so the
 * UI can react. C2S_ methods build action packets and send them through NetMsgMng. Refresh turns
 * per-chest readiness into relicUpTipDic entries and the Luck red point.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 随机箱子类
/// </summary>
public class RandomChestMng
{
    #region 成员变量
    /// <summary>
    /// Backing field for JacketPotOpenType; Init and UnRegist both set it back to RANDCHEST.
    /// </summary>
    protected JacketPotType jacketPotType;
    /// <summary>
    /// Last e124 packet stored by S2C_GetLuckyCircleTimes; null until one arrives.
    /// </summary>
    public pt_ret_gamble_info_e124 towerInfo;
    /// <summary>
    /// 随机箱子详细数据列表
    /// </summary>
    public List<RandomChestInfo> randomChestInfoList = new List<RandomChestInfo>();
    /// <summary>
    /// 是否可以半价抽奖
    /// </summary>
    protected bool canHalfPrice;
    /// <summary>
    /// 是否有次数限制
    /// </summary>
    protected SwitchLimit hasSwitchLimit = SwitchLimit.Limit;
    /// <summary>
    /// Shared buffer: S2C_GetChest clears and refills this same list for each packet and passes the
    /// instance on, so anyone holding it sees its contents replaced by the next draw.
    /// </summary>
    protected List<EquipmentInfo> infoList = new List<EquipmentInfo>();
    /// <summary>
    /// 获得道具事件
    /// </summary>
    public Action<List<EquipmentInfo>> GetChestEvent;
    /// <summary>
    /// 次数改变事件
    /// </summary>
    public Action AcumulativeNumChangeEvent;
    /// <summary>
    /// Scratch flag in Refresh, overwritten for each chest type before being copied into
    /// relicUpTipDic.
    /// </summary>
    protected bool canRed;
    /// <summary>
    /// True when any value in relicUpTipDic is true; decides whether the Luck red point is added or
    /// deleted.
    /// </summary>
    protected bool canRedJackpot;
    /// <summary>
    /// Keyed by RandomChestInfo.ID; Refresh adds or overwrites entries, and nothing in this class
    /// removes them.
    /// </summary>
    public Dictionary<int, bool> relicUpTipDic = new Dictionary<int, bool>();
    protected int oneCostDiamondNum = 100;
    /// <summary>
    /// Ids from the last e125 packet with sort 1, replaced as a whole each time; the
    /// wheel-selection methods read them in packet order.
    /// </summary>
    public List<int> rewardIDList = new List<int>();
    public int openTime;
    public int endTime;
    public int openActivity;
    /// <summary>
    /// Filled from the d25f packet and sorted by ascending id.
    /// </summary>
    public List<NewBigLuckWheelRef> NewRewardIDList = new List<NewBigLuckWheelRef>();
    /// <summary>
    /// Item id to preview EquipmentInfo; counts add up across e126 packets until an empty packet
    /// clears the dictionary.
    /// </summary>
    public Dictionary<int, EquipmentInfo> circleDic = new Dictionary<int, EquipmentInfo>();
    public Action CurJackPotCountEvent;
    /// <summary>
    /// Assign through CurJackPotCount so CurJackPotCountEvent fires.
    /// </summary>
    protected int curJackPotCount;
    public Action GetPlayCircleRewardEvent;
    public Action GetPlayCircleDataEvent;
    public Action UpdateOpenActivity;
    public Action GetPlayCirclePoolDataEvent;
    /// <summary>
    /// Rebuilt from scratch on every e12a packet.
    /// </summary>
    protected PlayCircleInfo curPlayCircleRecordInfo;
    protected FDictionary playCheckRecordDic = new FDictionary();
    public List<PlayCircleInfo> playCheckRecordList = new List<PlayCircleInfo>();
    public Action OnPlayCheckRecordEvent;
    /// <summary>
    /// The times value of the last e124 packet; C2S_AskTurnAround sends it plus one.
    /// </summary>
    protected int turnCardId;
    /// <summary>
    /// Cache of the last value computed by the HereTime getter.
    /// </summary>
    protected int hereTime;
    public Action<pt_ret_gamble_info_e124> LuckyCircleTimesOn;
    public Action<List<id_list>, int> TowerRewardOn;

    /// <summary>
    /// Does nothing; CreateNew is the path that runs Init, which registers handlers and loads
    /// config.
    /// </summary>
    public RandomChestMng()
    {
    }

    public JacketPotType JacketPotOpenType
    {
        get
        {
            return this.jacketPotType;
        }
        set
        {
            this.jacketPotType = value;
        }
    }

    public bool CanHalfPrice
    {
        get
        {
            return this.canHalfPrice;
        }
        set
        {
            this.canHalfPrice = value;
        }
    }

    public SwitchLimit HasSwitchLimit
    {
        get
        {
            return this.hasSwitchLimit;
        }
        set
        {
            this.hasSwitchLimit = value;
        }
    }

    /// <summary>
    /// 工厂方法
    /// </summary>
    /// <param name="_mng"></param>
    /// <returns></returns>
    public static RandomChestMng CreateNew(MainPlayerMng _mng)
    {
        // With no global instance a fresh one is built and initialized; otherwise UnRegist first
        // removes the handlers and event subscriptions, so the Init that follows does not add the
        // += subscriptions a second time.
        if (GameCenter.randomChestMng == null)
        {
            RandomChestMng rcm = new RandomChestMng();
            rcm.Init(_mng);
            return rcm;
        }
        else
        {
            GameCenter.randomChestMng.UnRegist(_mng);
            GameCenter.randomChestMng.Init(_mng);
            return GameCenter.randomChestMng;
        }
    }

    /// <summary>
    /// Order matters: local lists are reset before handlers are registered, and handlers are
    /// registered before any request is sent, so early replies land in a ready object.
    /// </summary>
    protected void Init(MainPlayerMng _mng)
    {
        // InitLocalData appends, so without this clear a reused instance would hold every chest
        // entry twice.
        randomChestInfoList.Clear();

        InitLocalData();

        ClearPlayCircleData();

        MsgHander.Regist(0xD127, S2C_GetChest);
        MsgHander.Regist(0xD128, S2C_GetAcumulativeNum);
        MsgHander.Regist(0xE128, GetPlayCirclePoolData);
        MsgHander.Regist(0xE125, S2C_GetServerData);
        MsgHander.Regist(0xE126, S2C_GetPlayCircleRewardData);
        MsgHander.Regist(0xE124, S2C_GetLuckyCircleTimes);
        MsgHander.Regist(0xE125, S2C_TowerReward);
        MsgHander.Regist(0xE12A, S2C_GotRecordPlayCircle);
        MsgHander.Regist(0xD25F, S2C_GetNewPlayCircleData);
        MsgHander.Regist(0xD260, S2C_GetOpenActivity);
        // Four initial requests: accumulated draw counts, wheel pool, remaining bag reward and the
        // activity window.
        C2S_AskAcumulativeNum();
        C2S_AskPlayCirclePool();
        C2S_AskAllCircleBagRemainReward();
        C2S_OpenActivity();
        // Refresh runs on both base-attribute and backpack changes, keeping the red point current
        // when currency or items change.
        _mng.MainPlayerInfo.OnBaseUpdate += RefProp;
        GameCenter.inventoryMng.OnBackpackUpdate += Refresh;
        JacketPotOpenType = JacketPotType.RANDCHEST;
    }

    /// <summary>
    /// Appends one RandomChestInfo per DrawRef in the config table; list order follows the table's
    /// value enumeration.
    /// </summary>
    protected void InitLocalData()
    {
        FDictionary table = ConfigMng.Instance.GetDrawRefTable();
        foreach (DrawRef info in table.Values)
        {
            RandomChestInfo rcinfo = new RandomChestInfo(info);
            randomChestInfoList.Add(rcinfo);
        }
    }

    /// <summary>
    /// Mirror of Init: removes every handler and subscription Init added and empties the record and
    /// chest data.
    /// </summary>
    protected void UnRegist(MainPlayerMng _mng)
    {
        MsgHander.UnRegist(0xD127, S2C_GetChest);
        MsgHander.UnRegist(0xD128, S2C_GetAcumulativeNum);
        MsgHander.UnRegist(0xE128, GetPlayCirclePoolData);
        MsgHander.UnRegist(0xE125, S2C_GetServerData);
        MsgHander.UnRegist(0xE126, S2C_GetPlayCircleRewardData);
        MsgHander.UnRegist(0xE124, S2C_GetLuckyCircleTimes);
        MsgHander.UnRegist(0xE125, S2C_TowerReward);
        MsgHander.UnRegist(0xE12A, S2C_GotRecordPlayCircle);
        MsgHander.UnRegist(0xD25F, S2C_GetNewPlayCircleData);
        MsgHander.UnRegist(0xD260, S2C_GetOpenActivity);
        _mng.MainPlayerInfo.OnBaseUpdate -= RefProp;
        GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
        randomChestInfoList.Clear();
        playCheckRecordDic.Clear();
        playCheckRecordList.Clear();
        curPlayCircleRecordInfo = null;
        JacketPotOpenType = JacketPotType.RANDCHEST;
    }

    /// <summary>
    /// Converts each drawn item into a preview EquipmentInfo and hands the list to the current
    /// stage; when the stage is not a PlayGameStage, the list is built but nothing shows it.
    /// </summary>
    protected void S2C_GetChest(Pt _pt)
    {
        pt_draw_d127 info = _pt as pt_draw_d127;
        infoList.Clear();
        for (int i = 0; i < info.draw_item_list.Count; i++)
        {
            int type = (int) info.draw_item_list[i].draw_item_type;
            int num = (int) info.draw_item_list[i].draw_item_num;
            int id = (int) info.draw_item_list[i].draw_item_id;
            EquipmentInfo cur = new EquipmentInfo(type, id, num, EquipmentBelongTo.PREVIEW);
            if (cur != null)
            {
                infoList.Add(cur);
            }
        }
        // The gift type is set before the reward display is started.
        GameCenter.inventoryMng.gifttype = GiftType.EffectRewardBox;
        PlayGameStage gameStage = GameCenter.curGameStage as PlayGameStage;
        if (gameStage != null)
            gameStage.RandomBoxReward(infoList);
    }

    /// <summary>
    /// Applies the draw-count packet: half == 1 turns half price on, draw_astrict is cast straight
    /// to SwitchLimit, and each entry updates the chest whose type matches.
    /// </summary>
    protected void S2C_GetAcumulativeNum(Pt _pt)
    {
        pt_draw_times_d128 nums = _pt as pt_draw_times_d128;
        CanHalfPrice = nums.half == 1;
        HasSwitchLimit = (SwitchLimit)(int)nums.draw_astrict;
        for (int i = 0; i < nums.draw_times.Count; i++)
        {
            int type = (int) nums.draw_times[i].draw_type;
            int accuNum = (int) nums.draw_times[i].draw_time;
            int freeSelect = (int) nums.draw_times[i].last_time;
            int time = (int) nums.draw_times[i].draw_one_time;
            int endTime = (int) nums.draw_times[i].draw_the_time;
            // Matching is by numeric type; for example an entry with draw_type 2 updates the
            // RandomChestInfo whose randomChestType casts to 2.
            randomChestInfoList.Find((info) => { return ((int)info.randomChestType == type); }).UpdataCumulativeNum(accuNum, freeSelect, time,endTime);
        }
        // Refresh runs before the event so listeners see red-point state that already reflects the
        // new counts.
        Refresh();
        if (AcumulativeNumChangeEvent != null)
        {
            AcumulativeNumChangeEvent();
        }
    }

    /// <summary>
    /// Dispatches on sort: 0 is ignored here and 1 feeds the wheel result into GetPlayCircleData.
    /// </summary>
    public void S2C_GetServerData(Pt _pt)
    {
        pt_ret_gamble_price_e125 info = _pt as pt_ret_gamble_price_e125;
        if (info.sort == 0)
        {
        }
        else if (info.sort == 1)
        {
            GetPlayCircleData(info);
        }
    }

    /// <summary>
    /// 选择箱子
    /// </summary>
    /// <param name="_typeId">箱子类型</param>
    /// <param name="_id">抽取方法</param>
    public void C2S_AskSelectChest(int _typeId, int _id)
    {
        // Action 1080 carries the chest type and draw method, both widened to ulong.
        pt_action_two_int_d012 msgchest = new pt_action_two_int_d012();
        msgchest.action = 1080;
        msgchest.data_One = (ulong)_typeId;
        msgchest.data_Two = (ulong)_id;
        NetMsgMng.SendMsg(msgchest);
    }

    public void C2S_AskAcumulativeNum()
    {
        pt_action_d002 msgNUm = new pt_action_d002();
        msgNUm.action = 1081;
        NetMsgMng.SendMsg(msgNUm);
    }

    /// <summary>
    /// The arguments are ignored; any base update triggers a full Refresh.
    /// </summary>
    public void RefProp(ActorBaseTag _tag, int _i, bool _a)
    {
        Refresh();
    }

    /// <summary>
    /// Works only once the Luck function is open, and reads GameCenter.randomChestMng rather than
    /// this instance. Rune is ready when IsEnough is true; the one- and ten-draw diamond chests are
    /// ready when CountTimer is zero or less.
    /// </summary>
    public void Refresh()
    {
        if(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Luck))
        {
            RandomChestInfo info1 = GameCenter.randomChestMng.randomChestInfoList.Find((info) => { return (info.randomChestType == RandomChestType.Rune); });
            if (info1 != null && info1.IsEnough)
            {
                canRed = true;
            }
            else
            {
                canRed = false;
            }

            if (!relicUpTipDic.ContainsKey(info1.ID))
            {
                relicUpTipDic.Add(info1.ID, canRed);
            }
            else
            {
                relicUpTipDic[info1.ID] = canRed;
            }

            RandomChestInfo info2 = GameCenter.randomChestMng.randomChestInfoList.Find((info) => { return (info.randomChestType == RandomChestType.DiamomdOneSelect); });
            if (info2 != null && info2.CountTimer <= 0)
            {
                canRed = true;
            }
            else
            {
                canRed = false;
            }

            if (!relicUpTipDic.ContainsKey(info2.ID))
            {
                relicUpTipDic.Add(info2.ID, canRed);
            }
            else
            {
                relicUpTipDic[info2.ID] = canRed;
            }


            RandomChestInfo info3 = GameCenter.randomChestMng.randomChestInfoList.Find((info) => { return (info.randomChestType == RandomChestType.DiamondTenSelect); });
            if (info3 != null && info3.CountTimer <= 0)
            {
                canRed = true;
            }
            else
            {
                canRed = false;
            }

            if (!relicUpTipDic.ContainsKey(info3.ID))
            {
                relicUpTipDic.Add(info3.ID, canRed);
            }
            else
            {
                relicUpTipDic[info3.ID] = canRed;
            }


            // ContainsValue scans every stored entry, so a true value left by an earlier call
            // still counts.
            if (relicUpTipDic.ContainsValue(true))
            {
                canRedJackpot = true;
            }
            else
            {
                canRedJackpot = false;
            }

            if (!canRedJackpot)
            {
                GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Luck);

            }

            if (canRedJackpot)
            {

                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Luck);
            }
        }

    }

    #endregion

    //------------------------------------------------------拉竹筒---------------------------------------------------------
    #region 拉柱筒

    /// <summary>
    /// 拉珠筒 计次
    /// </summary>
    public int OneCostItemNum
    {
        get
        {
            // Fixed cost of one item per item pull, compared against the backpack count in
            // C2S_AskPlayCircle.
            return 1;
        }
    }

    /// <summary>
    /// 拉竹筒  一次 钻石数量
    /// </summary>
    public int OneCostDiamondNum
    {
        get
        {
            // Read from config parameter 923 on each access, so config changes take effect without
            // caching.
            return (int)ConfigMng.Instance.GetParaRef(923).val;
        }
    }

    /// <summary>
    /// 拉竹筒 十次钻石数量
    /// </summary>
    public int TenCostDiamondNum
    {
        get
        {
            return (int)ConfigMng.Instance.GetParaRef(924).val;
        }
    }

    /// <summary>
    /// 大转盘开启时间
    /// </summary>
    public int OpenTime
    {
        set
        {
            openTime = value;
        }
        get
        {
            return openTime;
        }
    }

    public int EndTime
    {
        set
        {
            endTime = value;
        }
        get
        {
            return endTime;
        }
    }

    /// <summary>
    /// 大转盘是否可以开启
    /// </summary>
    public int OpenAvtivity
    {
        set
        {
            openActivity = value;
        }
        get
        {
            return openActivity;
        }
    }


    /// <summary>
    /// The setter raises CurJackPotCountEvent on every assignment, even when the value is
    /// unchanged, including the reset to 0 in ClearPlayCircleData.
    /// </summary>
    public int CurJackPotCount
    {
        get
        {
            return curJackPotCount;
        }
        protected set
        {
            curJackPotCount = value;
            if (CurJackPotCountEvent != null)
            {
                CurJackPotCountEvent();
            }
        }
    }

    /// <summary>
    /// 随机盒火把数量
    /// </summary>
    public string CurItemCount
    {
        get
        {
            // Parameter 837 holds the item type id; if it is missing, id 0 is counted instead.
            ParaConfigRef para = ConfigMng.Instance.GetParaRef(837);
            int bestId = 0;
            if (para != null)
                bestId = (int)ConfigMng.Instance.GetParaRef(837).val;
            int num = GameCenter.inventoryMng.GetNumberByType(bestId);
            return num.ToString();
        }
    }

    /// <summary>
    /// Checks the player can pay for the chosen pull and only then sends action 8033; a failed
    /// check shows a message and returns without sending. Any _type other than 0, 1 or 10 skips all
    /// checks and is sent unchanged.
    /// </summary>
    public void C2S_AskPlayCircle(int _type)  //_type: 0 消耗物品  1 消耗钻石  10 消耗10钻石
    {
        int diamondNum = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDiamondNum = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;

        int bestId = (int)ConfigMng.Instance.GetParaRef(837).val;
        int num = GameCenter.inventoryMng.GetNumberByType(bestId);

        string itemName = string.Empty;
        // If the item has no equipment config, the shortage message shows an empty name.
        if (ConfigMng.Instance.GetEquipmentRef(bestId) != null)
        {
            itemName = ConfigMng.Instance.GetEquipmentRef(bestId).name;
        }
        if (_type == 0)  //道具拉珠筒
        {
            if (num < OneCostItemNum)
            {
                GameCenter.messageMng.AddClientMsg(12, new string[1] { itemName });
                return;
            }
        }
        else if (_type == 1)  //钻石拉珠筒
        {
            // Bound and unbound diamonds are added together; for example 60 + 50 = 110 covers a
            // cost of 100.
            if ((diamondNum + bindDiamondNum) < OneCostDiamondNum)
            {
                // Message 137's confirm callback opens the CHARGEVIP UI on the RANDBOX tab; the
                // cancel callback does nothing.
                GameCenter.messageMng.AddClientMsg(137, (a) => {
                    GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RANDBOX, GUIType.NONE);
                }, (a) => { });
                return;
            }
        }
        else if (_type == 10)  //钻石拉珠筒
        {
            if ((diamondNum + bindDiamondNum) < TenCostDiamondNum)
            {
                GameCenter.messageMng.AddClientMsg(137, (a) => {
                    GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RANDBOX, GUIType.NONE);
                }, (a) => { });
                return;
            }

        }
        pt_action_int_d003 msgPlay = new pt_action_int_d003();
        msgPlay.action = 8033;
        msgPlay.data = (ulong)_type;
        NetMsgMng.SendMsg(msgPlay);
    }



    public void C2S_OpenActivity()
    {
        pt_action_d002 msgChest = new pt_action_d002();
        msgChest.action = 82;
        NetMsgMng.SendMsg(msgChest);
    }

    public void C2S_RandomChestData()
    {
        pt_action_d002 msgData = new pt_action_d002();
        msgData.action = 81;
        NetMsgMng.SendMsg(msgData);
    }

    public void C2S_AskAllCircleBagReward()
    {
        pt_action_d002 msgreward = new pt_action_d002();
        msgreward.action = 8034;
        NetMsgMng.SendMsg(msgreward);
    }

    protected void C2S_AskAllCircleBagRemainReward()
    {
        pt_action_d002 msgreward = new pt_action_d002();
        msgreward.action = 8038;
        NetMsgMng.SendMsg(msgreward);
    }

    public void C2S_AskPlayCirclePool()
    {
        pt_action_d002 msgPool = new pt_action_d002();
        msgPool.action = 8032;
        NetMsgMng.SendMsg(msgPool);
    }

    /// <summary>
    /// Merges each item into circleDic, clears the dictionary when the packet has no items, then
    /// asks for the pool again and raises the reward event; a failed cast only logs an error.
    /// </summary>
    protected void S2C_GetPlayCircleRewardData(Pt _pt)
    {
        pt_ret_items_buffer_e126 info = _pt as pt_ret_items_buffer_e126;
        if (info != null)
        {
            for (int i = 0; i < info.items.Count; i++)
            { 
                UpdateCircleDic((int)info.items[i].item_id, (int)info.items[i].item_num);
            }
            if (info.items.Count == 0)
            {
                circleDic.Clear();
            }
            
            // The pool is requested again after every reward packet, so CurJackPotCount is
            // refreshed by the next e128 reply.
            C2S_AskPlayCirclePool();
            if (GetPlayCircleRewardEvent != null)
            {
                GetPlayCircleRewardEvent();
            }
        }
        else
        {
            UnityEngine.Debug.LogError("pt_ret_items_buffer_e126拆箱失败");
        }
    }

    /// <summary>
    /// Replaces rewardIDList with the packet ids and subtracts diamo from the pool count; for
    /// example 5000 - 300 leaves 4700, and the assignment fires CurJackPotCountEvent before
    /// GetPlayCircleDataEvent.
    /// </summary>
    protected void GetPlayCircleData(pt_ret_gamble_price_e125 _data)
    {
        if (_data == null)
        {
            UnityEngine.Debug.LogError("pt_ret_gamble_price_e125拆箱失败");
            return;
        }
       
        rewardIDList.Clear();
        for (int i = 0; i < _data.ids.Count; i++)
        {
            rewardIDList.Add((int)_data.ids[i].id);
        }
        CurJackPotCount = curJackPotCount - (int)_data.diamo;

        if (GetPlayCircleDataEvent != null)
        {
            GetPlayCircleDataEvent();
        }
    }

    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="_data1"></param>
    /// <param name="_data2"></param>
    /// <returns></returns>
    private int SortMagic(NewBigLuckWheelRef _data1, NewBigLuckWheelRef _data2)
    {
        if (_data1.id > _data2.id)
        {
            return 1;
        }
        else if (_data1.id < _data2.id)
        {
            return -1;

        }
        return 0;
    }


    /// <summary>
    /// Stores the activity start and end times; a non-zero end time also sends action 81 to request
    /// the chest data.
    /// </summary>
    public void S2C_GetOpenActivity(Pt _pt)
    {
        pt_turning_wheel_hide_d260 data = _pt as pt_turning_wheel_hide_d260;
        OpenTime = (int)data.start_time;
        EndTime = (int)data.end_time;
        if (EndTime != 0)
        {
            C2S_RandomChestData();
        }
        if (UpdateOpenActivity != null)
        {
            UpdateOpenActivity();
        }
    }

    /// <summary>
    /// Rebuilds NewRewardIDList from the config packet and sorts it by id; a failed cast logs and
    /// leaves the old list untouched.
    /// </summary>
    protected void S2C_GetNewPlayCircleData(Pt _pt)
    {
        pt_turning_wheel_config_d25f data = _pt as pt_turning_wheel_config_d25f;
        if (data == null)
        {
            UnityEngine.Debug.LogError("pt_turning_wheel_config_d25f 拆箱失败");
            return;
        }
        NewRewardIDList.Clear();
        for (int i = 0; i < data.data.Count; i++)
        {
            NewRewardIDList.Add(new NewBigLuckWheelRef((int)data.data[i].config_id, data.data[i].item, (int)data.data[i].wheelType, data.data[i].num));
        }
        for (int i = 0; i < NewRewardIDList.Count-1; i++)
        {
            NewRewardIDList.Sort(SortMagic);
        }
    }

    /// <summary>
    /// The pool value from the server replaces the local count outright, undoing any subtraction
    /// made by GetPlayCircleData.
    /// </summary>
    protected void GetPlayCirclePoolData(Pt _pt)
    {
        pt_ret_wheel_info_e128 data = _pt as pt_ret_wheel_info_e128;
        if (data == null)
        {
            UnityEngine.Debug.LogError("pt_ret_wheel_info_e128拆箱失败");
            return;
        }
        CurJackPotCount = data.pool;

        if (GetPlayCirclePoolDataEvent != null)
        {
            GetPlayCirclePoolDataEvent();
        }
    }


    /// <summary>
    /// A new id is added as is; a known id is replaced with a new entry holding the summed count,
    /// for example 3 held plus 2 received gives 5.
    /// </summary>
    protected void UpdateCircleDic(int _id, int _num)
    {
        EquipmentInfo data = new EquipmentInfo(_id, _num, EquipmentBelongTo.PREVIEW);
        if (data == null)
        {
            return;
        }

        if (!circleDic.ContainsKey(_id))
        {
            circleDic.Add(_id, data);
        }
        else
        {
            int num = circleDic[_id].StackCurCount + _num;
            circleDic[_id] = new EquipmentInfo(_id ,num, EquipmentBelongTo.PREVIEW);
        }
    }

    /// <summary>
    /// Scans rewardIDList: the first entry with wheelType 2 returns 8 at once; otherwise the id of
    /// the last wheelType 1 entry wins. For example type-1 ids 3 then 5 give 5; an empty list or no
    /// match gives 0.
    /// </summary>
    public int BigCircleLastSelect()
    {
        int angle = 0;
        for (int i = 0; i < rewardIDList.Count; i++)
        {
            BigLuckWheelRef data = ConfigMng.Instance.GetBigLuckWheelRef(rewardIDList[i]);
            if (data != null && data.wheelType == 2)
            {
                angle = 8;
                break;
            }
            else if (data != null && data.wheelType == 1)
            {
                angle = data.id;
            }
        }
        return angle;
    }

    /// <summary>
    /// Returns the id of the last wheelType 2 entry in the list, or 0 when there is none.
    /// </summary>
    public int SmallCircleLastSelect()
    {
        int angle = 0;
        for (int i = 0; i < rewardIDList.Count; i++)
        {
            BigLuckWheelRef data = ConfigMng.Instance.GetBigLuckWheelRef(rewardIDList[i]);
            if (data != null && data.wheelType == 2)
            {
                angle = data.id;
            }
        }
        return angle;
    }

    /// <summary>
    /// Stops at the first wheelType 2 entry; ids with no config entry leave the flag as it was.
    /// </summary>
    public bool IsCanStartSmallCricle()
    {
        bool isStart = false;
        for (int i = 0; i < rewardIDList.Count; i++)
        {
            BigLuckWheelRef data = ConfigMng.Instance.GetBigLuckWheelRef(rewardIDList[i]);
            if (data != null)
            {
                isStart = (data.wheelType == 2);
            }
            
            if (isStart)
            {
                break;
            }

        }
        return isStart;
    }

    protected void ClearPlayCircleData()
    {
        rewardIDList.Clear();
        circleDic.Clear();
        // Goes through the property, so resetting to 0 also raises CurJackPotCountEvent.
        CurJackPotCount = 0;
        playCheckRecordDic.Clear();
        playCheckRecordList.Clear();
        curPlayCircleRecordInfo = null;
        NewRewardIDList.Clear();
    }


    #endregion
    //---------------------------------------------------------拉竹筒-------------------------------------------------------


    //---------------------------------------------------------记录---------------------------------------------------------
    #region  记录

    /// <summary>
    /// 抽奖记录数据
    /// </summary>
    public PlayCircleInfo CurPlayCircleRecordInfo
    {
        get
        {
            return curPlayCircleRecordInfo;
        }
    }

    /// <summary>
    /// 请求抽奖记录
    /// </summary>
    public void C2S_RecordPlayCircle()
    {
        pt_action_d002 msg = new pt_action_d002();
        msg.action = 8039;
        NetMsgMng.SendMsg(msg);
    }

    /// <summary>
    /// 收到抽奖记录
    /// </summary>
    /// <param name="_info"></param>
    public void S2C_GotRecordPlayCircle(Pt _info)
    {
        // Clears the record state first, then builds a new PlayCircleInfo from the packet; the
        // event fires only when the cast succeeds.
        pt_ret_gamble_record_e12a playCheckRecordData = _info as pt_ret_gamble_record_e12a;
        playCheckRecordDic.Clear();
        playCheckRecordList.Clear();
        curPlayCircleRecordInfo = null;
        if (playCheckRecordData != null)
        {
            PlayCircleData playCheckRecord = new PlayCircleData(playCheckRecordData);
            if (curPlayCircleRecordInfo == null)
            {
                curPlayCircleRecordInfo = new PlayCircleInfo(playCheckRecord);
            }
            else
            {
                curPlayCircleRecordInfo.Update(playCheckRecord);

            }
            if (OnPlayCheckRecordEvent != null)
            {
                OnPlayCheckRecordEvent();
            }
        }
    }

    public int HereTime
    {
        get
        {
            // Recomputed on every read; for example a gap of 4800 between CurTime and CreateTime
            // gives 600000, and the result turns negative once the gap passes 604800.
            hereTime = 604800 - (GameCenter.mainPlayerMng.CurTime - GameCenter.mainPlayerMng.MainPlayerInfo.CreateTime);
            return hereTime;
        }
    }

    public void S2C_GetLuckyCircleTimes(Pt _pt)
    {
        // Stores the whole packet and its times count, then passes the packet to
        // LuckyCircleTimesOn listeners.
        towerInfo = _pt as pt_ret_gamble_info_e124;
        turnCardId = towerInfo.times;
        if (LuckyCircleTimesOn != null)
        {
            LuckyCircleTimesOn(towerInfo);
        }
    }

    public void S2C_TowerReward(Pt _pt)
    {
        // Forwards the id list and diamo to TowerRewardOn without storing anything.
        pt_ret_gamble_price_e125 info = _pt as pt_ret_gamble_price_e125;
        if (TowerRewardOn != null)
        {
            TowerRewardOn(info.ids, (int)info.diamo);
        }
    }

    public void C2S_AskLuckyCicleTimes()
    {
        pt_action_d002 msg = new pt_action_d002();
        msg.action = 8030;
        NetMsgMng.SendMsg(msg);
    }

    public void C2S_AskTurnAround()
    {
        pt_action_int_d003 msg = new pt_action_int_d003();
        msg.action = 8031;
        // Sends the stored times plus one; for example times 3 sends 4, and before any e124 packet
        // it sends 1.
        msg.data = (ulong)turnCardId + 1;
        NetMsgMng.SendMsg(msg);

    }

    #endregion
    //-------------------------------------------------------记录-----------------------------------------------------------

}
