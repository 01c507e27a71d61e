/*
 * Keeps the client-side state of several timed events: treasure boxes in three variants, spending
 * and recharge leaderboards, time-limited gift bags and a server-wide recharge event. CreateNew
 * builds or re-initialises the instance. Init registers a handler for each server message id and
 * then sends the opening requests, and UnRegist removes the same set of handlers. Each S2C handler
 * casts the incoming packet to its expected type and ignores it on a mismatch. It then stores
 * times or merges list entries into keyed dictionaries and raises a matching Action so listeners
 * can refresh. The C2S methods send action codes, some of them only after checking diamonds or bag
 * space locally.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One instance is reused across CreateNew calls, so every dictionary is built once in the
/// constructor and never reassigned; Init and the end-time handlers empty them with Clear.
/// </summary>
public class GMActivityMng
{
    #region data area
    //小宝箱活动
    protected int treasureStartTime;//活动开始时间
    public int TreasureStartTime
    {
        get
		{
            return this.treasureStartTime;
        }
        set
        {
            this.treasureStartTime = value;
        }
    }
    /// <summary>
    /// An end time of 0 is what S2C_GotTreasureActivityTime treats as the event being off, and it
    /// then clears the treasure tables and the open count.
    /// </summary>
    protected int treasureEndTime;//活动结束时间
    public int TreasureEndTime
    {
        get
        {
            return this.treasureEndTime;
        }
        set
        {
            this.treasureEndTime = value;
        }
    }

    /// <summary>
    /// Raised after both times are stored and, for an end time of 0, after the caches are cleared,
    /// so listeners read the final state.
    /// </summary>
    public System.Action OnTreasureActivityTimeEvent;

    /// <summary>
    /// Zeroed by Init and by a zero treasure end time; otherwise it changes only when a times
    /// packet arrives.
    /// </summary>
    protected int myselfOpenTreasureTime;//自己当前剩余开启次数
    public int MyselfOpenTreasureTime
    {
        get
        {
            return this.myselfOpenTreasureTime;
        }
        set
        {
            this.myselfOpenTreasureTime = value;
        }
    }

    /// <summary>
    /// Raised after the new count is stored; the null check lets the packet arrive with no listener
    /// attached.
    /// </summary>
    public System.Action OnTreasureOpenTimesMyselfEvent;

    /// <summary>
    /// Holds out_of_item_type from the latest reward preview; a zero end time does not clear it.
    /// </summary>
    protected int treasureCanGetItemId;
    public int TreasureCanGetItemId
    {
        get
        {
            return this.treasureCanGetItemId;
        }
        set
        {
            this.treasureCanGetItemId = value;
        }
    }

    /// <summary>
    /// Keyed by treasureRewardId; preview packets merge into it, so an entry stays until Init or a
    /// zero end time clears the whole table.
    /// </summary>
    protected FDictionary checkTreasureRewardDic;//自己能寻到的奖励
    public FDictionary CheckTreasureRewardDic
    {
        get
        {
            return this.checkTreasureRewardDic;
        }
    }

    /// <summary>
    /// Raised once per preview packet, after every entry in it has been merged.
    /// </summary>
    public System.Action OnCheckTreasureRewardInfo;

    /// <summary>
    /// Rebuilt from scratch on each reward packet, so it holds only the latest batch of opened
    /// rewards; it has no public accessor and is handed to the play stage instead.
    /// </summary>
    protected List<EquipmentInfo> receiveTreasureRewardList;//收到的寻物activOne奖励列表

    public System.Action OnReceiveTreasureRewardInfo;


    //赛利亚的呼唤
    protected FDictionary treasureTwoDic;//赛利亚的呼唤活动数据
    public FDictionary TreasureTwoDic
    {
        get
        {
            return this.treasureTwoDic;
        }
    }

    /// <summary>
    /// Raised once per packet, after the whole list has been merged.
    /// </summary>
    public System.Action OnTreasureActivityTwoInfo;


    //珍品宝箱
    protected FDictionary treasureThreeItemDic;//“珍品宝箱”活动物品数据；
    public FDictionary TreasureThreeItemDic
    {
        get
        {
            return this.treasureThreeItemDic;
        }
    }

    /// <summary>
    /// Rank entries keyed by treasureThreeRankId, built with the same data type as the items.
    /// </summary>
    protected FDictionary treasureThreeRankDic;//“珍品宝箱”活动排行榜数据；
    public FDictionary TreasureThreeRankDic
    {
        get
        {
            return this.treasureThreeRankDic;
        }
    }

    /// <summary>
    /// Fires once per packet, after both the item table and the rank table are updated.
    /// </summary>
    public System.Action OnTreasureActivityThreeInfo;




    //消费排行
    protected int consumeStartTime;//活动开始时间
    public int ConsumeStartTime
    {
        get
        {
            return this.consumeStartTime;
        }
        set
        {
            this.consumeStartTime = value;
        }
    }
    /// <summary>
    /// An end time of 0 clears consumeRankDic in S2C_GotConsumeActivityTime.
    /// </summary>
    protected int consumeEndTime;//活动结束时间
    public int ConsumeEndTime
    {
        get
        {
            return this.consumeEndTime;
        }
        set
        {
            this.consumeEndTime = value;
        }
    }

    /// <summary>
    /// Raised on every consume time packet, after any clearing.
    /// </summary>
    public System.Action OnConsumeActivityTimeEvent;

    //充值排行
    protected int rechargeStartTime;//活动开始时间
    public int RechargeStartTime
    {
        get
        {
            return this.rechargeStartTime;
        }
        set
        {
            this.rechargeStartTime = value;
        }
    }
    /// <summary>
    /// An end time of 0 clears chargeRankDic in S2C_GotChargeActivityTime.
    /// </summary>
    protected int rechargeEndTime;//活动结束时间
    public int RechargeEndTime
    {
        get
        {
            return this.rechargeEndTime;
        }
        set
        {
            this.rechargeEndTime = value;
        }
    }

    public System.Action OnRechargeActivityTimeEvent;

    //消费排行
    protected uint consumeRanking;//个人排行
    public uint ConsumeRanking
    {
        get
        {
            return this.consumeRanking;
        }
        set
        {
            this.consumeRanking = value;
        }
    }
    /// <summary>
    /// Keyed by each entry's startRank, so a later entry with the same startRank replaces the
    /// earlier one.
    /// </summary>
    protected FDictionary consumeRankDic;//排行榜数据
    public FDictionary ConsumeRankDic
    {
        get
        {
            return this.consumeRankDic;
        }
    }

    /// <summary>
    /// Raised after both the player's rank and the list have been updated.
    /// </summary>
    public System.Action OnConsumeRankInfo;

    //充值排行
    protected uint chargeRanking;//个人排行
    public uint ChargeRanking
    {
        get
        {
            return this.chargeRanking;
        }
        set
        {
            this.chargeRanking = value;
        }
    }
    /// <summary>
    /// Keyed by startRank, in the same way as consumeRankDic.
    /// </summary>
    protected FDictionary chargeRankDic;//排行榜数据
    public FDictionary ChargeRankDic
    {
        get
        {
            return this.chargeRankDic;
        }
    }

    public System.Action OnChargeRankInfo;

    //限时礼包
    //时间
    protected int limitBagStartTime;//活动开始时间
    public int LimitBagStartTime
    {
        get
        {
            return this.limitBagStartTime;
        }
        set
        {
            this.limitBagStartTime = value;
        }
    }
    /// <summary>
    /// Init sets this to 0. A time packet with an end of 0 also clears limitBagDic and closes the
    /// gift-bag window if it is open.
    /// </summary>
    protected int limitBagEndTime;//活动结束时间
    public int LimitBagEndTime
    {
        get
        {
            return this.limitBagEndTime;
        }
        set
        {
            this.limitBagEndTime = value;
        }
    }

    /// <summary>
    /// Raised on every gift-bag time packet, after any clearing and window release.
    /// </summary>
    public System.Action OnLimitBagEndTimeEvent;

    //限时礼包数据
    protected FDictionary limitBagDic;
    public FDictionary LimitBagDic
    {
        get
        {
            return this.limitBagDic;
        }
    }

    /// <summary>
    /// Raised after each gift-bag data packet has been merged, even when its list was empty.
    /// </summary>
    public System.Action OnLimitBagDataEvent;

    //全服充值活动
    protected int allRechargeActId;                                        //活动Id，为0则无
    public int  AllRechargeActId
    {
        get
        {
            return this.allRechargeActId;

        }
        set
        {
            this.allRechargeActId = value;
        }
    }

    protected int allRechargeStartTime;                                    //活动开始时间
    public int  AllRechargeStartTime
    {
        get
        {
            return this.allRechargeStartTime;
        }
        set
        {
            this.allRechargeStartTime = value;
        }
    }

    protected int allRechargeEndTime;                                     //活动截止时间
    public int  AllRechargeEndTime
    {
        get
        {
            return this.allRechargeEndTime;
        }
        set
        {
            this.allRechargeEndTime = value;
        }
    }

    protected string allRechargeDes;                                      //活动描述
    public string AllRechargeDes
    {
        get
        {
            return this.allRechargeDes;
        }
        set
        {
            this.allRechargeDes = value;
        }
    }

    protected string allRechargeName;                                      //活动名称
    public string AllRechargeName
    {
        get
        {
            return this.allRechargeName;
        }
        set
        {
            this.allRechargeName = value;
        }
    }
    protected int allState;                                                    // 当前活动状态，结束开启等等
    public int  AllState
    {
        get
        {
            return this.allState;
        }
        set
        {
            this.allState = value;
        }
    }

    protected string awardTime;                                               //获得时间
    public string AwardTime
    {
        get
        {
            return this.awardTime;
        }
        set
        {
            this.awardTime = value;
        }
    }  

    public FDictionary allRechargeRankDic;                                    // 所有排行榜信息

    protected int rowRanking;                                                  // 排名
    public int RowRanking
    {
        get
        {
            return this.rowRanking;
        }
        set
        {
            this.rowRanking = value;
        }
    }
    protected string userId;//账号ID

    public string UserId
    {
        get
        {
            return this.userId;
        }
        set
        {
            this.userId = value;
        }
    }
    protected int chargeMoney;//充值金额

    public int ChargeMoney
    {
        get
        {
            return this.chargeMoney;
        }
        set
        {
            this.chargeMoney = value;
        }
    }

    /// <summary>
    /// Raised on every server-wide recharge packet, whether or not the id is 0.
    /// </summary>
    public System.Action OnAllChargeRankTimeEvent;
    #endregion

    #region function area
    /// <summary>
    /// When GameCenter already holds an instance, that same object is unregistered, re-initialised
    /// and returned, so its dictionaries survive but are emptied by Init. UnRegist runs first so
    /// Init does not add the handlers again on top of the old ones. When there is no instance, a
    /// new one is built and initialised; this method does not store it in GameCenter.
    /// </summary>
    public static GMActivityMng CreateNew()
    {
        if (null == GameCenter.gmActivityMng)
        {
            GMActivityMng buff = new GMActivityMng();
            buff.Init();
            return buff;
        }
        GameCenter.gmActivityMng.UnRegist();
        GameCenter.gmActivityMng.Init();
        return GameCenter.gmActivityMng;
    }
    /// <summary>
    /// Builds every collection up front so that Init and the handlers can call Clear and
    /// ContainsKey without null checks.
    /// </summary>
    public GMActivityMng()
    {
        checkTreasureRewardDic = new FDictionary();
        receiveTreasureRewardList = new List<EquipmentInfo>();
        treasureTwoDic = new FDictionary();
        treasureThreeItemDic = new FDictionary();
        treasureThreeRankDic = new FDictionary();
        consumeRankDic = new FDictionary();
        chargeRankDic = new FDictionary();
        limitBagDic = new FDictionary();
        allRechargeRankDic = new FDictionary();
    }
    /// <summary>
    /// Registers all handlers first, then resets part of the cached state, then sends the opening
    /// requests, so each reply's handler is already in place before its request goes out.
    /// </summary>
    protected void Init()
    {
        MsgHander.Regist(54276, S2C_GotTreasureActivityTime);    //获取到宝箱发放活动时效协议
        MsgHander.Regist(54279, S2C_CheckTreasureRewardPreview);
        MsgHander.Regist(54277, S2C_GotTreasureReward);          //获取物品奖励
        MsgHander.Regist(54275, S2C_TreasureActivityTwo);        //宝箱活动二赛莉亚的呼唤基本信息
        MsgHander.Regist(54278, S2C_TreasureActivityThree);      //珍品宝箱基本信息

        MsgHander.Regist(54280, S2C_GotMyselfOpenTreasureTime);  //获得自己宝箱剩余次数
        MsgHander.Regist(54281, S2C_ConsumeRank);                //消费排行信息
        MsgHander.Regist(54282, S2C_ChargeRank);                 //充值排行信息

        MsgHander.Regist(54283, S2C_GotConsumeActivityTime);//获取到消费排行发放活动时效协议
        MsgHander.Regist(54284, S2C_GotChargeActivityTime);//获取到充值排行发放活动时效协议

        MsgHander.Regist(54297, S2C_GotTimeLimitBagTime);                 //限时礼包时间
        MsgHander.Regist(54296, S2C_GetTimeLimitBagData);//限时礼包数据
        MsgHander.Regist(54406, S2C_GetFullServiceChargeData);             //获取全服充值活动信息
        // Resets the open count, the treasure, rank and gift-bag tables and the gift-bag end time.
        // The start and end times of the other events keep their previous values until a new time
        // packet arrives.
        this.MyselfOpenTreasureTime = 0;
        this.checkTreasureRewardDic.Clear();
        
        this.treasureTwoDic.Clear();
        this.treasureThreeItemDic.Clear();
        this.treasureThreeRankDic.Clear();
        this.consumeRankDic.Clear();
        this.chargeRankDic.Clear();
        this.LimitBagEndTime = 0;
        this.limitBagDic.Clear();
        // The rank lists, the third treasure event and the gift-bag contents have their own
        // request methods, which Init does not call.
        this.C2S_RequestTreasureTimes();
        this.C2S_RequestCheckTreasureReward();
        this.C2S_RequestTreasureTwo();
        this.C2S_RequestSpendRankTime();
        this.C2S_RequestChargeRankTime();
        this.C2S_RequestBagTime();

       //加载全服充值活动
        C2S_RequestAllRankActId();
    }


    /// <summary>
    /// Mirrors Init's registrations one for one, with the same ids and handlers. A handler added to
    /// Init needs a matching line here, or a re-init through CreateNew would register it again
    /// without removing it.
    /// </summary>
    protected void UnRegist()
    {
        MsgHander.UnRegist(54276, S2C_GotTreasureActivityTime);    //获取到宝箱发放活动时效协议
        MsgHander.UnRegist(54279, S2C_CheckTreasureRewardPreview);
        MsgHander.UnRegist(54277, S2C_GotTreasureReward);          //获取物品奖励
        MsgHander.UnRegist(54275, S2C_TreasureActivityTwo);        //宝箱活动二赛莉亚的呼唤基本信息
        MsgHander.UnRegist(54278, S2C_TreasureActivityThree);      //珍品宝箱基本信息

        MsgHander.UnRegist(54280, S2C_GotMyselfOpenTreasureTime);  //获得自己宝箱剩余次数
        MsgHander.UnRegist(54281, S2C_ConsumeRank);                //消费排行信息
        MsgHander.UnRegist(54282, S2C_ChargeRank);                 //充值排行信息

        MsgHander.UnRegist(54283, S2C_GotConsumeActivityTime);//获取到消费排行发放活动时效协议
        MsgHander.UnRegist(54284, S2C_GotChargeActivityTime);//获取到充值排行发放活动时效协议

        MsgHander.UnRegist(54297, S2C_GotTimeLimitBagTime);                 //限时礼包时间
        MsgHander.UnRegist(54296, S2C_GetTimeLimitBagData);//限时礼包数据
        MsgHander.UnRegist(54406, S2C_GetFullServiceChargeData);             //获取全服活动
    }
    /// <summary>
    /// Replaces both times from the packet; a packet of any other type is ignored silently.
    /// </summary>
    protected void S2C_GotTreasureActivityTime(st.net.NetBase.Pt _info) //1、收到活动时间
    {
        pt_treasure_activity_time_d404 info = _info as pt_treasure_activity_time_d404;
        if (info != null)
        {
            this.TreasureStartTime = (int)info.start_time;
            this.TreasureEndTime = (int)info.end_time;
            //当活动TreasureEndTime变为0时，清除暴存的本地数据
			if (this.TreasureEndTime == 0)
            {
                // Only the preview, second and third event tables and the open count are dropped
                // here; the received-reward list and TreasureCanGetItemId are kept.
                this.checkTreasureRewardDic.Clear();
                this.treasureTwoDic.Clear();
                this.treasureThreeRankDic.Clear();
                this.treasureThreeItemDic.Clear();
				this.MyselfOpenTreasureTime = 0;
            }

            if (OnTreasureActivityTimeEvent != null)
            {
                OnTreasureActivityTimeEvent();
			}

        }
    }

    /// <summary>
    /// Merges the preview list into checkTreasureRewardDic without removing older ids. For example,
    /// a table holding ids 5 and 6 that gets a packet with 6 and 7 ends with 5, the new 6, and 7.
    /// </summary>
    protected void S2C_CheckTreasureRewardPreview(st.net.NetBase.Pt _info)//收到自己所有能寻到的奖励预览
    {
        pt_treasure_all_rewards_d407 info = _info as pt_treasure_all_rewards_d407;
        if (info != null)
        {
            // Read before the loop, so it is updated even when the packet's reward list is empty.
            this.TreasureCanGetItemId = (int)info.out_of_item_type;
            for (int i = 0; i < info.treasure_rewards_info.Count; ++i)
            {
                GMTreasureActiveOneData buff = new GMTreasureActiveOneData(info.treasure_rewards_info[i]);
                
                if (!this.checkTreasureRewardDic.ContainsKey(buff.treasureRewardId))
                {
                    this.checkTreasureRewardDic.Add(buff.treasureRewardId, buff);
                }

                else
                {
                    this.checkTreasureRewardDic[buff.treasureRewardId] = buff;
                }
            }

            if (OnCheckTreasureRewardInfo != null)
			{
                OnCheckTreasureRewardInfo();
            }
        }
    }
    /// <summary>
    /// Builds PREVIEW-owned EquipmentInfo items from each reward type and count pair, then hands
    /// the whole batch to the play stage.
    /// </summary>
    protected void S2C_GotTreasureReward(st.net.NetBase.Pt _info)//点击打开宝箱以后获得的奖励
    {
        pt_treasure_rewards_d405 info = _info as pt_treasure_rewards_d405;
        if (info != null)
        {
            // Cleared first so rewards from an earlier opening are not shown again with the new
            // ones.
            receiveTreasureRewardList.Clear();
            for (int i = 0; i < info.treasure_rewards_info.Count; ++i)
            {
                int itemID = (int)info.treasure_rewards_info[i].treasure_rewards_type;
                int count = (int)info.treasure_rewards_info[i].treasure_rewards_num;
                EquipmentInfo item = new EquipmentInfo(itemID, count, EquipmentBelongTo.PREVIEW);
                if (item != null)
                {
                    receiveTreasureRewardList.Add(item);
                }
            }
            // Set before the stage call, so the inventory manager already holds this gift type
            // when RandomBoxReward runs.
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            // When the current stage is not a PlayGameStage, the rewards are not shown, but the
            // list is still filled and the event still fires.
            PlayGameStage Stage = GameCenter.curGameStage as PlayGameStage;
            if (Stage != null)
            {
                Stage.RandomBoxReward(receiveTreasureRewardList);
            }
            if (OnReceiveTreasureRewardInfo!=null)
            {
                OnReceiveTreasureRewardInfo();
            }
        }
    }
    /// <summary>
    /// Overwrites the remaining open count with the server's value instead of adjusting it locally.
    /// </summary>
    protected void S2C_GotMyselfOpenTreasureTime(st.net.NetBase.Pt _info)
    {
        pt_treasure_times_d408 info = _info as pt_treasure_times_d408;
        if (info != null)
        {
            this.MyselfOpenTreasureTime = (int)info.times;

            if (this.OnTreasureOpenTimesMyselfEvent != null)
            {
                this.OnTreasureOpenTimesMyselfEvent();
            }
        }
    }
    /// <summary>
    /// Uses the same merge pattern as the preview, keyed by treasureTwoId, so ids missing from the
    /// packet stay in the table.
    /// </summary>
    protected void S2C_TreasureActivityTwo(st.net.NetBase.Pt _info)
    {
        pt_all_people_info_d403 info = _info as pt_all_people_info_d403;
        if (info != null)
        {
            for (int i = 0; i < info.all_people_info.Count; ++i)
            {
                GMTreasureActiveTwoData buff = new GMTreasureActiveTwoData(info.all_people_info[i]);
                if (!this.treasureTwoDic.ContainsKey(buff.treasureTwoId))
                {
                    this.treasureTwoDic.Add(buff.treasureTwoId, buff);
                }

                else
                {
                    this.treasureTwoDic[buff.treasureTwoId] = buff;
                }
            }

            if (this.OnTreasureActivityTwoInfo != null)
            {
                this.OnTreasureActivityTwoInfo();
            }
        }
    }
    /// <summary>
    /// One packet carries two lists that go into two tables with different keys; the event fires
    /// only after both loops have run.
    /// </summary>
    protected void S2C_TreasureActivityThree(st.net.NetBase.Pt _info)
    {
        pt_extreme_luxury_gift_d406 info = _info as pt_extreme_luxury_gift_d406;
        if (info != null)
        {
            for (int i = 0; i < info.extreme_luxury_gift_info.Count; ++i)
            {
                GMTreasureActiveThreeData buff = new GMTreasureActiveThreeData(info.extreme_luxury_gift_info[i]);
                if (!this.treasureThreeItemDic.ContainsKey(buff.treasureThreeRewardId))
                {
                    this.treasureThreeItemDic.Add(buff.treasureThreeRewardId, buff);
                }

                else
                {
                    this.treasureThreeItemDic[buff.treasureThreeRewardId] = buff;
                }
            }
            // Rank entries use the same data type as items but are keyed by treasureThreeRankId,
            // so the two tables never collide.
            for (int i = 0; i < info.extreme_ranklist.Count; ++i)
            {
                GMTreasureActiveThreeData buff = new GMTreasureActiveThreeData(info.extreme_ranklist[i]);
                if (!this.treasureThreeRankDic.ContainsKey(buff.treasureThreeRankId))
                {
                    this.treasureThreeRankDic.Add(buff.treasureThreeRankId, buff);
                }

                else
                {
                    this.treasureThreeRankDic[buff.treasureThreeRankId] = buff;
                }
            }

            if (this.OnTreasureActivityThreeInfo != null)
            {
                this.OnTreasureActivityThreeInfo();
            }
        }
    }

    /// <summary>
    /// Works like the treasure time handler, but only the consume rank table is tied to this
    /// event's end.
    /// </summary>
    protected void S2C_GotConsumeActivityTime(st.net.NetBase.Pt _info) //1、收到话动时间
    {
        pt_rank_consume_activity_time_d40b info = _info as pt_rank_consume_activity_time_d40b;
        if (info != null)
        {
            this.ConsumeStartTime = (int)info.start_time;
            this.ConsumeEndTime = (int)info.end_time;
            //当ConsumeEndTime变为0时，清除本地缓存数据
            if (this.ConsumeEndTime == 0)
            {
                this.consumeRankDic.Clear();
            }

            if (OnConsumeActivityTimeEvent != null)
            {
                OnConsumeActivityTimeEvent();
            }
        }
    }
    /// <summary>
    /// Stores the player's own rank, then merges list entries by startRank. For example, with
    /// startRank 1 and 11 stored, a packet with 11 and 21 leaves 1, the new 11, and 21.
    /// </summary>
    protected void S2C_ConsumeRank(st.net.NetBase.Pt _info)//消费排行
    {
        pt_consume_rank_info_d409 info = _info as pt_consume_rank_info_d409;
        if (info != null)
        {
            this.ConsumeRanking = info.rank;
            for (int i = 0; i < info.consume_rank_list.Count; i++)
            {
                GMConsumeRankData buff = new GMConsumeRankData(info.consume_rank_list[i]);
                if (!this.consumeRankDic.ContainsKey(buff.startRank))
                {
                    this.consumeRankDic.Add(buff.startRank, buff);
                }

                else
                {
                    this.consumeRankDic[buff.startRank] = buff;
                }
            }
            if (OnConsumeRankInfo != null)
            {
                OnConsumeRankInfo();
            }
        }
    }

    /// <summary>
    /// Works like the consume time handler, but writes the recharge times and clears chargeRankDic
    /// on an end time of 0.
    /// </summary>
    protected void S2C_GotChargeActivityTime(st.net.NetBase.Pt _info) //1、收到话动时间
    {
        pt_rank_recharge_activity_time_d40c info = _info as pt_rank_recharge_activity_time_d40c;
        if (info != null)
        {
            this.RechargeStartTime = (int)info.start_time;
            this.RechargeEndTime = (int)info.end_time;

            //当那个活动结束时，清空对应的数据
            if (this.RechargeEndTime == 0)
            {
                this.chargeRankDic.Clear();
            }

            if (OnRechargeActivityTimeEvent != null)
            {
                OnRechargeActivityTimeEvent();
            }
        }
    }
    /// <summary>
    /// Mirrors S2C_ConsumeRank for recharge, writing ChargeRanking and merging into chargeRankDic
    /// by startRank.
    /// </summary>
    protected void S2C_ChargeRank(st.net.NetBase.Pt _info)//充值排行
    {
        pt_recharge_rank_info_d40a info = _info as pt_recharge_rank_info_d40a;
        if (info != null)
        {
            this.ChargeRanking = info.rank;
            for (int i = 0; i < info.recharge_rank_list.Count; i++)
            {
                GMChargeRankData buff = new GMChargeRankData(info.recharge_rank_list[i]);
                if (!this.chargeRankDic.ContainsKey(buff.startRank))
                {
                    this.chargeRankDic.Add(buff.startRank, buff);
                }

                else
                {
                    this.chargeRankDic[buff.startRank] = buff;
                }
            }
            if (OnChargeRankInfo != null)
            {
                OnChargeRankInfo();
            }
        }
    }

    /// <summary>
    /// Only the activity id is read from this packet.
    /// </summary>
    protected void S2C_GetFullServiceChargeData(st.net.NetBase.Pt info)
    {
         pt_all_server_activity_state_d486 mesg = info as pt_all_server_activity_state_d486;
        if (mesg != null)
        {
            AllRechargeActId = (int)mesg.activity_id;
            if (AllRechargeActId == 0)
            {
                // GetGui serves as an open check, so ReleaseGUI is called only when the window
                // exists.
                if(GameCenter.uIMng.GetGui<AllRechargeRankWnd>(string.Empty) != null)
                    GameCenter.uIMng.ReleaseGUI(GUIType.FULLSERVICECHARE);
            }

            if(OnAllChargeRankTimeEvent != null)
            {
                OnAllChargeRankTimeEvent();
            }
        }
    }

    /// <summary>
    /// Besides clearing the gift-bag table, an end time of 0 closes TimeLimitBagWnd if it is open;
    /// the event fires either way.
    /// </summary>
    protected void S2C_GotTimeLimitBagTime(st.net.NetBase.Pt _info) //1、收到话动时间
    {
        pt_flash_gift_bag_time_d419 info = _info as pt_flash_gift_bag_time_d419;
        if (info != null)
        {
            this.LimitBagStartTime = (int)info.start_time;
            this.LimitBagEndTime = (int)info.end_time;
            if (this.LimitBagEndTime == 0)
            {
                this.limitBagDic.Clear();
				if (GameCenter.uIMng.GetGui<TimeLimitBagWnd>(string.Empty) != null)
				{
					GameCenter.uIMng.ReleaseGUI(GUIType.TIMELIMITBAG);
				}
            }
                if (OnLimitBagEndTimeEvent != null)
                {
                    OnLimitBagEndTimeEvent();
                }

        }
    }

    /// <summary>
    /// Merges bags by bagId, replacing any bag with the same id and keeping the rest.
    /// </summary>
    protected void S2C_GetTimeLimitBagData(st.net.NetBase.Pt info)
    {
        pt_flash_gift_bag_info_d418 _info = info as pt_flash_gift_bag_info_d418;
        if(_info != null)
        {
            for (int i = 0; i < _info.flash_gift_bag_list.Count; i++)
            {
                TimeLimitBagData bag = new TimeLimitBagData(_info.flash_gift_bag_list[i]);
                if (!this.limitBagDic.ContainsKey(bag.bagId))
                {
                    this.limitBagDic.Add(bag.bagId, bag);
                }

                else
                {
                    this.limitBagDic[bag.bagId] = bag;
                }
            }

            if(OnLimitBagDataEvent != null)
            {
                OnLimitBagDataEvent();
            }
        }
    }


    #endregion

    #region request

    /// <summary>
    /// Each plain request sends a pt_action_d002 that carries only an action code; requests that
    /// need an id use pt_action_int_d003 and put the id in data.
    /// </summary>
    public void C2S_RequestTreasureTimes()
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1317;
        NetMsgMng.SendMsg(cs);
    }
    public void C2S_RequestTreasureOpenTimesMyself()
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1322;
        NetMsgMng.SendMsg(cs);
    }



    public void C2S_RequestCheckTreasureReward()
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1314;
        NetMsgMng.SendMsg(cs);
    }


    /// <summary>
    /// The checks run in order, diamonds first and then free bag slots, and the use request goes
    /// out only if both pass.
    /// </summary>
    public void C2S_RequestUseTreasure(int _id, int _diamond, int _latticeNum)
    {
        // With a cost of 100 and 80 diamonds, client message 137 is shown. Its confirm callback
        // opens the recharge page and its cancel callback does nothing.
        if (_diamond > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount)
        {
            GameCenter.messageMng.AddClientMsg(137, _arg0 =>
            {
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
            }, _arg0 => { return; });
            return;
        }

        // Free slots are BagSumNum minus BagItemNum. With 50 and 48 there are 2, so a need of 3
        // starts a bag expansion instead, while a need of 2 passes.
        if (_latticeNum > (GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum))
        {
            GameCenter.inventoryMng.C2S_ExpandBag();
            return;
        }

        pt_action_int_d003 cs = new pt_action_int_d003();
        cs.action = 1315;
        // _id is widened to the packet's ulong data field.
        cs.data = (ulong)_id;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestTreasureTwo()//宝箱活动二赛莉亚的呼唤
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1316;
        NetMsgMng.SendMsg(cs);
    }
    /// <summary>
    /// Sends nothing when JugeBagIsEnough rejects the list; unlike the use request, this method
    /// starts no bag expansion.
    /// </summary>
    public void C2S_RequestreceiveTreasureTwo(int _id, List<EquipmentInfo> list)//领取超级宝箱
    {
        if (!GameCenter.inventoryMng.JugeBagIsEnough(list))
            return;
        pt_action_int_d003 cs = new pt_action_int_d003();
        cs.action = 1318;
        cs.data = (ulong)_id;
        NetMsgMng.SendMsg(cs);
    }
    public void C2S_RequestTreasureThree()
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1320;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestSpendRankTime()		//花费钻石排行时间
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1324;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestSpendRank()			//花费钻石排行信息
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1321;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestChargeRankTime()		//充值排行时间
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1325;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestChargeRank()			//充值排行信息
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1323;
        NetMsgMng.SendMsg(cs);
    }
    public void C2S_RequestBagTime()		//限时礼包信息
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1343;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestTimeLimitData()      //限时礼包数据
    {
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1341;
        NetMsgMng.SendMsg(cs);
    }

    public void C2S_RequestBugLimitBag(uint _id)    //购买限时礼包
    {
        pt_action_int_d003 cs = new pt_action_int_d003();
        cs.action = 1342;
        // The uint id converts implicitly to the ulong data field.
        cs.data = _id;
        NetMsgMng.SendMsg(cs);
    }

	//获取全服充值活动信息
	public void C2S_RequestAllRankActId()
	{
        // Sent at the end of Init as well as whenever a caller asks for it.
        pt_action_d002 cs = new pt_action_d002();
        cs.action = 1345;
        NetMsgMng.SendMsg(cs);
	}

    #endregion
}
