/*
 * Keeps the client-side record of the main player's items in two maps: every held item keyed by
 * instance ID, and every worn item keyed by equipment slot. A full server snapshot rebuilds both
 * maps, and change messages patch them one item at a time. CreateNew ties the manager to a player
 * and runs Init, which registers the server message handlers, subscribes to player-base changes
 * and sends the first requests. On a second CreateNew, UnRegist runs before Init again. Outgoing
 * C2S_ methods send action codes through NetMsgMng, and the matching S2C_ handlers update the
 * shared state and raise the public Action events that UI code listens to. Capacity, group use
 * limits, gold-purchase counts, TFBox chests, city idle mode and the power pot are tracked
 * alongside.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

using XLua;

/// <summary>
/// 装备玩家捡到的各种物品
/// </summary>
[Hotfix]
public class InventoryMng
{
    /// <summary>
    /// Owning player manager. CreateNew sets it before Init runs.
    /// </summary>
    protected MainPlayerMng belongTo = null;
    protected MainPlayerInfo actorInfo = null;
    protected bool isTidyDirty = false;

    /// <summary>
    /// Holds every item whose Postion is not 0, and that includes worn items at positions of 10000
    /// and up. Because worn items are counted here too, BagItemNum subtracts equipDictionary.Count.
    /// </summary>
    protected Dictionary<int, EquipmentInfo> backPackDictionary = new Dictionary<int, EquipmentInfo>();   ///背包装备
    /// <summary>
    /// Raised after every full snapshot, every change batch and every bag-level change. Init
    /// subscribes ItemNumbChange to it, so red points are refreshed each time the backpack changes.
    /// </summary>
    public System.Action OnBackpackUpdate;
    public System.Action<EquipmentInfo> OnBackpackAddItem;
    public System.Action<EquipmentInfo> OnLvUseTreasure;
    public System.Action<EquipmentInfo> OnBackpackDelItem;
    public System.Action OnBackpackUpdateItemProperty;
    public System.Action OnSynthesisSuccess;
    public System.Action<EquipmentInfo> OnUpdateDetailItem;
    public System.Action<int> OnGetItemWithModelEvent;
    public System.Action OnBetterEquip;

    protected List<ItemUI> tidyList = null;   ///整理时的装备UI缓存
    protected EquipmentInfo curSelectEquip = null;    ///当前选中的装备
    /// <summary>
    /// The setter raises OnSelectEquip even when the new value is null. That lets listeners clear
    /// their selection display.
    /// </summary>
    public EquipmentInfo CurSelectEquip
    {
        set {
            curSelectEquip = value;
            if (OnSelectEquip != null)
            {
                OnSelectEquip(curSelectEquip);
            }
        }
        get {
            // With nothing selected, the getter falls back to the worn item with the highest
            // BaseGS and stores that choice in the field. It can still return null when nothing is
            // worn.
            if(curSelectEquip == null)
            {
                curSelectEquip = GetGreatestEquip();
            }
            else if(backPackDictionary.ContainsKey(curSelectEquip.InstanceID))
            {
                curSelectEquip = backPackDictionary[curSelectEquip.InstanceID];
            }
            return curSelectEquip;
        }
    }
    /// <summary>
    /// Looks up by instance ID, not by the configuration EID, and returns null for an ID that is
    /// not held.
    /// </summary>
    public EquipmentInfo GetEquipInfoByID(int ID)
    {
        if(backPackDictionary.ContainsKey(ID))
        {
            return backPackDictionary[ID];
        }
        return null;
    }
    /// <summary>
    /// Shared by S2C_OnGotBoxItem and S2C_GetSynthesisItem. Each handler clears the list before
    /// filling it, so the latest message's results replace any earlier ones.
    /// </summary>
    protected List<EquipmentInfo> boxGotItems = new List<EquipmentInfo>();    ///扭蛋 开宝箱获得的物品
    public List<EquipmentInfo> BoxGotItems
    {
        get { return boxGotItems; }
    }
    /// <summary>
    /// S2C_OnGotBoxItem shows its reward only while this is not None, and then resets it to None.
    /// It therefore has to be set again, as C2S_UseItem does, before the next box message arrives.
    /// </summary>
    public GiftType gifttype = GiftType.EffctCommon;       ///礼包使用类型
    public List<EquipmentInfo> randomChestList = new List<EquipmentInfo>();   ///礼包

    ///通过类型获取对应的装备集（装备装备集）
    protected Dictionary<EquipSlot, EquipmentInfo> equipDictionary = new Dictionary<EquipSlot, EquipmentInfo>();
    public Dictionary<EquipSlot, EquipmentInfo> EquipDictionary
    {
        get { return equipDictionary; }
    }
    /// <summary>
    /// Filled by callers with items chosen for recycling. C2S_Recycle sends every entry, and
    /// nothing here removes entries afterwards.
    /// </summary>
    public Dictionary<int, EquipmentInfo> recycleDictionary = new Dictionary<int, EquipmentInfo>();
    private BagFunType curBagType = BagFunType.BAG_PACK;
    public BagFunType CurBagFunType
    {
        get { return curBagType; }
        set {
            curBagType = value;
            if (BagTypeChange != null)
            {
                BagTypeChange();
            }
        }
    }
    /// <summary>
    /// True once the non-worn item count reaches capacity. Example: Baglv 2, AddBagNum 5 and
    /// InitBagNum 40 give a capacity of 50, so 50 non-worn items make the bag full.
    /// </summary>
    public bool IsBagFull
    {
        get { return BagSumNum <= BagItemNum; }
    }
    public int BagSumNum
    {
        // Capacity grows linearly with the bag level, adding AddBagNum slots per level on top of
        // InitBagNum. Both values are read from configuration each time.
        get { return Baglv * AddBagNum + InitBagNum; }
    }
    public int BagItemNum
    {
        // Worn items are also stored in backPackDictionary. Subtracting the worn count leaves only
        // the entries that occupy bag slots.
        get { return backPackDictionary.Count - equipDictionary.Count; }
    }
    /// <summary>
    /// Maps a group ID to the number the server reports. SurplusUseTime subtracts this number from
    /// the group's limit, so the code treats it as uses already spent.
    /// </summary>
    protected Dictionary<int, int> itemGroupUseTimes = new Dictionary<int, int>();     ///组效果 剩余使用次数
    public System.Action BagTypeChange;
    public System.Action OnSelectRecycle;
    public System.Action CleanRecycle;

    /// <summary>
    /// Set from the snapshot's bag_lev and from the expand message's backpack_lev. Nothing else
    /// writes it.
    /// </summary>
    protected int baglv = 0;
    public int Baglv
    {
        get { return baglv; }
    }

    /// <summary>
    /// Replaced as a whole by each recast reply, then announced through GetRecast.
    /// </summary>
    protected List<int> recastList = new List<int>();     ///洗练
    public List<int> RecastList
    {
        get { return recastList; }
    }
    public System.Action GetRecast;

    public System.Action OnEquipUpdate;
    public static System.Action<int> onAddEquipForTip;
    public static System.Action<int> onDelEquipForTip;

    public System.Action<EquipmentInfo> OnOpenUseConditionWnd;
    public System.Action<EquipmentInfo> OnSelectEquip;
    public System.Action<EquipmentInfo> OnSelectItem;
    public System.Action OnQuickRecycle;

    /// <summary>
    /// Created once by InitCurPowerPotInfo and set back to null by UnRegist. Re-initialisation
    /// therefore builds a fresh instance for the current owner.
    /// </summary>
    protected PowerPotInfo curPowerPotInfo = null;
    public PowerPotInfo CurPowerPotInfo { get { return curPowerPotInfo; } }

    private int index;
    public System.Action<EquipmentInfo> OnBackpackHaveRewardBox;
    public System.Action<EquipmentInfo> OnBackpackHaveBetterEquipment;

    /// <summary>
    /// 初始化当前熔炉的信息
    /// </summary>
    /// <param name="_mng"></param>
    protected void InitCurPowerPotInfo(MainPlayerMng _mng)
    {
        // Creates an instance only when none exists, so calling this repeatedly keeps the first
        // instance.
        if (curPowerPotInfo == null)
        {
            curPowerPotInfo = new PowerPotInfo(_mng);
        }
    }
    /// <summary>
    /// Returns null and logs an error when there is no owner. Otherwise it either builds a new
    /// manager or re-initialises the one the owner already holds, and returns that.
    /// </summary>
    public static InventoryMng CreateNew(MainPlayerMng _father)
    {
        if (_father == null)
        {
            Debug.LogError("物品管理类必须从属于一个玩家");
            return null;
        }
        if (_father.inventoryMng == null)
        {
            InventoryMng temMng = new InventoryMng();
            temMng.belongTo = _father;
            temMng.actorInfo = _father.MainPlayerInfo;
            temMng.Init(_father);
            return temMng;
        }
        else
		{
			// UnRegist must come first. It removes the handlers and the += subscriptions that the
			// earlier Init added, so Init's second pass does not stack a second ItemNumbChange on
			// OnBackpackUpdate or a second ActorBaseChange on OnBaseUpdate. The backpack and equip
			// maps are left alone here and are replaced by the next full snapshot.
			_father.inventoryMng.UnRegist(_father);
			_father.inventoryMng.belongTo = _father;
			_father.inventoryMng.actorInfo = _father.MainPlayerInfo;
			_father.inventoryMng.Init(_father);
			return _father.inventoryMng;
		}
    }

    public InventoryMng()
    {
    }

    /// <summary>
    /// Handlers are registered before any request is sent, so the replies to the requests at the
    /// end of Init are routed to this instance.
    /// </summary>
    protected void Init(MainPlayerMng _father)
    {
		MsgHander.Regist(53568, S2C_OnGotExpandBagDate);
        MsgHander.Regist(53255, S2C_OnGotBackPackData);
        MsgHander.Regist(53256, S2C_OnGotChangePackData);
        MsgHander.Regist(53512, S2C_OnGotBoxItem);
        MsgHander.Regist(53527, S2C_OnGotRecast);
        MsgHander.Regist(53545, S2C_OnGotEquipDetail);
        MsgHander.Regist(53558, S2C_GetUsingItem);
        MsgHander.Regist(53571, S2C_GetSynthesisItem);
        MsgHander.Regist(53588, S2C_GetItemUseTimes);
        MsgHander.Regist(53600, S2C_QuickBuySucces);
        MsgHander.Regist(53603, S2C_DiamondBuyGoldSuccess);
        MsgHander.Regist(53604, S2C_GetEquipmentStar);
        MsgHander.Regist(53608, this.S2C_GetTFBoxInfo);
        MsgHander.Regist(53609, this.S2C_GetTFBoxSuccess);
        MsgHander.Regist(53638, this.S2C_GetPowerPotList);

        // Cleared so that a re-initialised manager does not keep the previous session's group
        // counts. S2C_GetItemUseTimes only writes the groups it receives.
        itemGroupUseTimes.Clear();        
        SetIsNeedTipWhenQuickBuy(true);

        _father.MainPlayerInfo.OnBaseUpdate += ActorBaseChange;
        OnBackpackUpdate += ItemNumbChange;

        // 发送钻石购买金币次数的询问
        C2S_DiamondBuyGoldCount();

        C2S_EquipmentStar();

        C2S_AskTFBoxInfo();
        C2S_AskPowerPotServerData();
        InitCurPowerPotInfo(_father);
    }
	
	/// <summary>
	/// Undoes Init step for step, using the same IDs and handlers. It also drops per-session state
	/// that the handlers merge into rather than replace.
	/// </summary>
	protected void UnRegist(MainPlayerMng _father)
	{
		MsgHander.UnRegist(53568, S2C_OnGotExpandBagDate);
		MsgHander.UnRegist(53255, S2C_OnGotBackPackData);
		MsgHander.UnRegist(53256, S2C_OnGotChangePackData);
		MsgHander.UnRegist(53512, S2C_OnGotBoxItem);
		MsgHander.UnRegist(53527, S2C_OnGotRecast);
		MsgHander.UnRegist(53545, S2C_OnGotEquipDetail);
		MsgHander.UnRegist(53558, S2C_GetUsingItem);
		MsgHander.UnRegist(53571, S2C_GetSynthesisItem);
		MsgHander.UnRegist(53588, S2C_GetItemUseTimes);
		MsgHander.UnRegist(53600, S2C_QuickBuySucces);
		MsgHander.UnRegist(53603, S2C_DiamondBuyGoldSuccess);
		MsgHander.UnRegist(53604, S2C_GetEquipmentStar);
		MsgHander.UnRegist(53608, this.S2C_GetTFBoxInfo);
		MsgHander.UnRegist(53609, this.S2C_GetTFBoxSuccess);
		MsgHander.UnRegist(53638, this.S2C_GetPowerPotList);
		
		_father.MainPlayerInfo.OnBaseUpdate -= ActorBaseChange;
		OnBackpackUpdate -= ItemNumbChange;
		
		// S2C_GetTFBoxInfo merges boxes by ID instead of replacing the list. Without this clear,
		// boxes from the earlier session would survive.
		tfBoxInfoList.Clear();
		
		curSelectEquip = null;
		
		curPowerPotInfo = null;
	}
	
    /// <summary>
    /// 背包包含的物品
    /// </summary>
    public Dictionary<int, EquipmentInfo> BackPackDictionary
    {
        get { return backPackDictionary; }
    }

    ///主角属性值变化
    private void ActorBaseChange(ActorBaseTag _tag, int _value, bool _bool)
    {
        switch (_tag)
        {
            case ActorBaseTag.Coin:
                CheckRedPoint();
                break;
            case ActorBaseTag.Level:
                LvOpenTreasure();
                break;
        }
    }

    ///升级{ 开启宝物 }
    private void LvOpenTreasure()
    {
        foreach (EquipmentInfo _item in backPackDictionary.Values)
        {
            if (_item.OldSort == 203 && _item.UseReqLevel <= GameCenter.curMainPlayer.actorInfo.Level)
            {
                if (OnLvUseTreasure != null)
                {
                    OnLvUseTreasure(_item);
                }
                break;
            }
        }
    }

    ///服务端发送背包物品
    protected void S2C_OnGotBackPackData(Pt _info)
    {
        st.net.NetBase.pt_item_info_d007 tempInfo = _info as st.net.NetBase.pt_item_info_d007;
        if (tempInfo != null)
        {
            baglv = (int)tempInfo.bag_lev;
            int count = tempInfo.item_list.Count;
            // A list Count is never negative, so every valid snapshot clears both maps. An empty
            // item_list therefore leaves an empty bag.
            if (count >= 0)
            {
                backPackDictionary.Clear();
                equipDictionary.Clear();
                for (int i = 0; i < count; i++)
                {
                    EquipmentInfo equInfo = new EquipmentInfo(tempInfo.item_list[i]);
                    // Example: an item at Postion 10003 enters both maps, one at 5 enters only the
                    // backpack, and one at 0 enters neither. When an instance ID or a slot
                    // repeats, the first entry in the list is kept.
                    if (!backPackDictionary.ContainsKey(equInfo.InstanceID) && equInfo.Postion != 0)
                    {
                        backPackDictionary[equInfo.InstanceID] = equInfo;    //背包装备
                    }
                    if (!equipDictionary.ContainsKey(equInfo.Slot) && equInfo.Postion >= 10000)
                    {
                        equipDictionary[equInfo.Slot] = equInfo;   // 装备装备
                    }
                }
            }
        }
        // Both events fire even when the packet failed the cast and nothing changed.
        if (OnBackpackUpdate != null)
        {
            OnBackpackUpdate();
        }
        if (OnBetterEquip != null)
        {
            OnBetterEquip();
        }

    }

    ///背包物品变化
    protected void S2C_OnGotChangePackData(Pt _info)
    {
        st.net.NetBase.pt_item_chg_d008 tempInfo = _info as st.net.NetBase.pt_item_chg_d008;
        if (tempInfo != null)
        {
            int count = tempInfo.item_list.Count;
            if (count >= 0)
            {
                for (int i = 0; i < count; i++)
                {
                    EquipmentInfo equInfo = new EquipmentInfo(tempInfo.item_list[i]);
                    // Must run before the map is updated. The tip compares the incoming stack
                    // count with the stored one, and after the update they would be equal.
                    AddGotEquipTip(equInfo);
                    ///部落币挑战次数
                    if (equInfo.OldSort == 207)
                    {
                        GameCenter.messageMng.AddClientMsg(458);
                    }
                    
                    // A position of 0 removes the backpack entry, since the item is no longer held.
                    if (equInfo.Postion != 0)  //背包装备
                    {                      
                       backPackDictionary[equInfo.InstanceID] = equInfo;
                    }
                    else
                    {
                       backPackDictionary.Remove(equInfo.InstanceID);
                    }
                    if (equInfo.Postion >= 10000)  //装备装备
                    {
                        // Overwrites whatever was in the slot before. The item that was there
                        // keeps its own backpack entry with the new Postion it receives in the
                        // same batch.
                        equipDictionary[equInfo.Slot] = equInfo;        
                        if (OnEquipUpdate != null)
                        {
                            OnEquipUpdate();
                        }
                    }
                    else if (equipDictionary.ContainsKey(equInfo.Slot)
                        && equipDictionary[equInfo.Slot].InstanceID == equInfo.InstanceID && equInfo.Postion <= 10000)
                    {
                        //如果为空相当于是从装备到背包的操作，需要删除装备装备
                        equipDictionary.Remove(equInfo.Slot);    
                        if (OnEquipUpdate != null)
                        {
                            OnEquipUpdate();
                        }
                    }
                    else if (OnBackpackAddItem != null)
                    {                                                    //判断是否需要角色绘制，如果需要角色绘制则为装备装备，不需要绘制的为装备背包
                        OnBackpackAddItem(equInfo);
                    }
                }
            }
        }
        if (OnBackpackUpdate != null)
        {
            OnBackpackUpdate();
        }
        if (OnBetterEquip != null)
        {
            OnBetterEquip();
        }
    }

    ///背包容量改变 开启背包
    protected void S2C_OnGotExpandBagDate(Pt _info)
    {
        st.net.NetBase.pt_backpack_upgrade_d140 tempInfo = _info as st.net.NetBase.pt_backpack_upgrade_d140;
        if (tempInfo != null)
        {
            baglv = tempInfo.backpack_lev;
        }
        if (OnBackpackUpdate != null)
        {
            OnBackpackUpdate();
        }
    }
    /// <summary>
    /// 打开宝箱收到物品
    /// </summary>
    /// <param name="_info"></param>
    protected void S2C_OnGotBoxItem(Pt _info)
    {
        st.net.NetBase.pt_open_box_get_item_d108 tempInfo = _info as st.net.NetBase.pt_open_box_get_item_d108;
        boxGotItems.Clear();
        foreach (st.net.NetBase.item_list _item in tempInfo.item_list)
        {
            EquipmentInfo equInfo = new EquipmentInfo((int)_item.item_id, (int)_item.item_num, EquipmentBelongTo.PREVIEW);

            boxGotItems.Add(equInfo);
        }
        if (gifttype != GiftType.None)
        {
            PlayGameStage stage = GameCenter.curGameStage as PlayGameStage;
            if (stage != null)
                stage.RandomBoxReward(boxGotItems);
        }
        // Reset even when nothing was displayed. The next box message shows nothing unless
        // gifttype is set again first.
        gifttype = GiftType.None;
    }

    ///洗练
    protected void S2C_OnGotRecast(Pt _info)
    {
        st.net.NetBase.pt_item_recoin_return_d117 tempInfo = _info as st.net.NetBase.pt_item_recoin_return_d117;
        recastList.Clear();
        foreach (uint _i in tempInfo.item_prop_list)
        {
            recastList.Add((int)_i);
        }
        if (GetRecast != null)
        {
            GetRecast();
        }
    }

    ///服务端详细信息 Tips
    protected void S2C_OnGotEquipDetail(Pt _pt)
    {
        pt_item_info_return_d129 tempInfo = _pt as pt_item_info_return_d129;
        if(tempInfo != null)
        {
            for(int i=0;i<tempInfo.item_list.Count;i++)
            {
                EquipmentInfo equInfo = new EquipmentInfo(tempInfo.item_list[i], true);
                if (OnUpdateDetailItem != null)
                {
                    OnUpdateDetailItem(equInfo);
                }
            }
        }
    }
    /// <summary>
    /// 通知模型变化
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetUsingItem(Pt _pt)
    {
        pt_item_model_d136 tempInfo = _pt as pt_item_model_d136;
        if (tempInfo != null)
        {
            if (GameCenter.uIMng.CurOpenType == GUIType.RANDCHEST)
            {
                GameCenter.uIMng.SwitchToUI(GUIType.NEWTHINGSGET, GUIType.RANDCHEST);
            }
            else
            {
                GameCenter.uIMng.SwitchToUI(GUIType.NEWTHINGSGET, GUIType.NONE);
            }

            if (OnGetItemWithModelEvent != null)
            {
                OnGetItemWithModelEvent(tempInfo.item_id);
            }
        }
    }
    /// <summary>
    /// 合成物品
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetSynthesisItem(Pt _pt)
    {
        pt_ptc_item_compound_succeed_d143 tempInfo = _pt as st.net.NetBase.pt_ptc_item_compound_succeed_d143;
        if (tempInfo != null)
        {
            boxGotItems.Clear();
            for (int i = 0; i < tempInfo.get_success_list.Count; i++)
            {
                EquipmentInfo equInfo = new EquipmentInfo((int)tempInfo.get_success_list[i].success_data, EquipmentBelongTo.PREVIEW);
                EquipmentInfo synthesisInfo = new EquipmentInfo(equInfo.SynthesisItemID, EquipmentBelongTo.PREVIEW);
                if(synthesisInfo.Quality >= 4)
                {
                    boxGotItems.Add(synthesisInfo);
                }
            }
            if (boxGotItems.Count > 0)
            {
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                if (GameCenter.curGameStage is PlayGameStage)
                    (GameCenter.curGameStage as PlayGameStage).RandomBoxReward(boxGotItems);
            }
            if (OnSynthesisSuccess != null)
            {
                OnSynthesisSuccess();
            }
        }
    }

    /// <summary>
    /// 物品使用次数
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetItemUseTimes(Pt _pt)
    {
        pt_use_item_groupId_d154 tempInfo = _pt as pt_use_item_groupId_d154;
        if (tempInfo != null)
        {
            for (int i = 0; i < tempInfo.use_item_groupId.Count; i++)
            {
                // (组  次数)
                itemGroupUseTimes[(int)tempInfo.use_item_groupId[i].group_id] = (int)tempInfo.use_item_groupId[i].group_id_time;
            }
        }
    }

    ///请求背包数据
    public void C2S_AskForBackPackData()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 2 });
    }
    ///整理
    public void C2S_ArrangeBag()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1010 });
    }
    ///扩充
    public void C2S_ExpandBag()
    {
        int cardNum = GetNumberByType(1831);
        int isEnoughwCardNum = (int)(Baglv * ConfigMng.Instance.GetParaRef(14).val + ConfigMng.Instance.GetParaRef(13).val);
        if (cardNum >= isEnoughwCardNum / 10)
        {
            GameCenter.messageMng.AddClientMsg(266, new string[] { (isEnoughwCardNum / 10) + "扩充卡", AddBagNum.ToString() },
               delegate {
                   NetMsgMng.SendMsg(new pt_action_d002() { action = 1008 });
               }, delegate 
               {
               });
        }
        else
        {
           int remainCost = isEnoughwCardNum - (cardNum *10);
           // The clamp keeps the diamond cost between 0 and the full total.
           remainCost =Mathf.Clamp(remainCost,0,isEnoughwCardNum);
           // Both balances are captured when the dialog is built. The confirm callback compares
           // against those values, not against the balance at the moment of confirmation.
           int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
           int bandDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
           GameCenter.messageMng.AddClientMsg(267, new string[] { remainCost.ToString(), AddBagNum.ToString() },
               delegate 
               {
                   if (diamond + bandDiamond < remainCost)
                   {
                       GameCenter.messageMng.AddClientMsg(137,
                          delegate
                          {
                              InventoryUtility.SetNextWndType(GUIType.BACKPACK, SubGUIType.NONE);
                              GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
                          }, delegate { });
                   }
                   else
                   {
                       NetMsgMng.SendMsg(new pt_action_d002() { action = 1008 });
                   }
               }, delegate
               {
               });

            
        }        
    }
    /// <summary>
    /// 打开礼包的时候会自动扩充容量
    /// </summary>
    public void C2S_ExpandBagForRandomChest()
    {
        ParaConfigRef baglvExpanConsume = ConfigMng.Instance.GetParaRef(14);
        ParaConfigRef baginted = ConfigMng.Instance.GetParaRef(13);
        float ratio = 0f;
        float waste = 0f;
        if (baglvExpanConsume != null)
            ratio = baglvExpanConsume.val;
        else
            Debug.LogError("常量表中找不到id为：" + 14 + " 的配置。");
        if (baginted != null)
            waste = baginted.val;
        else
            Debug.LogError("常量表中找不到id为：" + 13 + " 的配置。");
        int cost = (int)((Baglv * ratio) + waste);
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bandDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        GameCenter.messageMng.AddClientMsg(336, new string[] { cost.ToString(), AddBagNum.ToString() },
            delegate
            {
                if (diamond + bandDiamond < cost)
                {
                    GameCenter.messageMng.AddClientMsg(137,
                       delegate
                       {
                           InventoryUtility.SetNextWndType(GUIType.BACKPACK, SubGUIType.NONE);
                           GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
                       }, delegate { });
                }
                else
                {
                    NetMsgMng.SendMsg(new pt_action_d002() { action = 1008 });
                }
            }, delegate
            {
            });
    }
    ///出售
    public void C2S_SellItem(EquipmentInfo _info)
    {
        if (_info.Family == EquipmentFamily.ARMOR || _info.Family == EquipmentFamily.JEWELRY)
        {
            GameCenter.inventoryMng.CurSelectEquip = null;
        }
        NetMsgMng.SendMsg(new pt_action_two_int_d012() { action = 1007, data_One = (ulong)_info.InstanceID, data_Two = (ulong)_info.StackCurCount });
    }
    ///使用物品  
    public void C2S_UseItems(EquipmentInfo _info, int _num)
    {
        int level = GameCenter.mainPlayerMng.MainPlayerInfo.Level;
        if (level < _info.UseReqLevel)
        {
            GameCenter.messageMng.AddClientMsg("需要玩家" + _info.UseReqLevel + "级使用",true);
            return;
        }
        NetMsgMng.SendMsg(new pt_action_two_int_d012() { action = 1015, data_One = (ulong)_info.InstanceID, data_Two = (ulong)_num });
        
    }
    /// <summary>
    /// Same level gate as C2S_UseItems, but always for a count of 1.
    /// </summary>
    public void C2S_UseItem(EquipmentInfo _info)
    {
        int level = GameCenter.mainPlayerMng.MainPlayerInfo.Level;
        if (level < _info.UseReqLevel)
        {
            GameCenter.messageMng.AddClientMsg("需要玩家" + _info.UseReqLevel + "级使用", true);
            return;
        }
        // Set before the request is sent so that a following box-item reply knows whether to
        // display. CurOpenShow true selects GiftType value 2, and false selects value 0.
        GameCenter.inventoryMng.gifttype = (GiftType)(_info.CurOpenShow == true ? 2 : 0);
        NetMsgMng.SendMsg(new pt_action_two_int_d012() { action = 1015, data_One = (ulong)_info.InstanceID, data_Two = 1 });
    }

    /// <summary>
    /// 导师S召唤协议
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_CallBoss(int _id)
    {
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1237, data = (ulong)_id });
    }

    /// <summary>
    /// 使用背包卡包，扩充背包
    /// </summary>
    /// <param name="_info"></param>
    /// <returns></returns>
    public bool UseBagCardAddBag(EquipmentInfo _info)
    {
        bool isBagCard = false;
        if (_info.EID == 1831) ///背包卡ID
        {
            isBagCard = true;
            int cardNum = GetNumberByType(1831);
            int isEnoughwCardNum = (int)(Baglv * ConfigMng.Instance.GetParaRef(14).val + ConfigMng.Instance.GetParaRef(13).val) / 10;
            if (cardNum >= isEnoughwCardNum)
            {
                // The held card carries its InstanceID for the request.
                C2S_UseItems(_info, isEnoughwCardNum);
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(12, new string[] { _info.ItemName });
            }
        }
        return isBagCard;
    }

    /// <summary>
    /// 替换物品
    /// </summary>
    /// <param name="_info"></param>
    public void C2S_ReplaceItem(EquipmentInfo _info)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1068, data = (ulong)_info.InstanceID });
    }

    ///卸载装备
    public void C2S_TakeOff(int _id)
    {
        curSelectEquip = null;
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1016, data = (ulong)_id });      
    }

    /// <summary>
    /// 强化
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_Streng(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1019, data = (ulong)_id });
    }

    /// <summary>
    /// 突破
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_Break(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1024, data = (ulong)_id });
    }

    public void C2S_OnceStreng(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1023, data = (ulong)_id });
    }
    /// <summary>
    /// 升星
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_UpStar(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1020, data = (ulong)_id });
    }

    /// <summary>
    /// 回收
    /// </summary>
    public void C2S_Recycle()
    {
        curSelectEquip = null;
        pt_req_item_recycle_d104 tempInfo = new pt_req_item_recycle_d104();
        tempInfo.recycle_list = new List<recycle_list>();
        foreach (EquipmentInfo _info in recycleDictionary.Values)
        {
            recycle_list recycleInfo = new recycle_list();
            recycleInfo.item_id = (uint)_info.InstanceID;
            recycleInfo.item_num = (uint)_info.StackCurCount;
            tempInfo.recycle_list.Add(recycleInfo);
        }
        NetMsgMng.SendMsg(tempInfo);
    }

    /// <summary>
    /// 洗练
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_list"></param>
    public void C2S_AskRecast(int _id, List<uint> _list)
    {
        NetMsgMng.SendMsg(new pt_item_recoin_d116() { item_id = _id, item_prop_list = _list });
    }
    public void C2S_SureRecast(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1051, data = (ulong)_id });
    }
    ///装备查询
    public void C2S_AskDetail(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1082, data = (ulong)_id });
    }
    ///合成
    public void C2S_DoSynthesis(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1098, data = (ulong)_id });
    }
    ///合成
    public void C2S_DoSynthesisOnce(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1200, data = (ulong)_id });
    }
    /// <summary>
    /// 询问使用限制
    /// </summary>
    public void C2S_AskItemGroupUse()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1223 });
    }

    ///背包中是否有该装备
    public bool IsEquipInBag(EquipmentInfo info)
    {
        if (backPackDictionary.ContainsKey(info.InstanceID) && backPackDictionary[info.InstanceID].Postion < 10000)
        {
            return true;
        }
        return false;
    }
    ///背包中貌似最厉害的装备
    public EquipmentInfo GetGreatestEquip()
    {
        EquipmentInfo info = null;
        foreach (EquipmentInfo _info in equipDictionary.Values)
        {
            if (info == null)
            {
                info = _info;
            }
            else if (info.BaseGS < _info.BaseGS)
            {
                info = _info;
            }
        }
        return info;
    }
    ///剩余组使用次数    int group      (吃药组 2 大药组  3 打王组  4 传到组  5 强化组)
    public int SurplusUseTime(int group)
    {
        int vipLevel = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel; //Vip等级

        int exTaskUseTimes = 0;
        if (group == 1)
        {
            exTaskUseTimes = ConfigMng.Instance.GetVipRef(vipLevel).exTaskUseTimes;
        }
        int maxTimes = ConfigMng.Instance.GetUseLimitRef(group).limitTimes + exTaskUseTimes;

        int arg = 0;

        if (itemGroupUseTimes.ContainsKey(group))
        {
            arg = maxTimes - itemGroupUseTimes[group];
        }
        else
        {
            arg = maxTimes;
        }
        return Mathf.Clamp(arg, 0, maxTimes);
    }

    ///同类道具数量
    public int GetNumberByType(int _type)
    {
        int number = 0;
        foreach (KeyValuePair<int, EquipmentInfo> _pair in backPackDictionary)
        {
            if (_pair.Value.EID == _type)
            {
                number += _pair.Value.StackCurCount;
            }
        }
        return number;
    }
    /// <summary>
    /// 同类资源数量
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public int GetNumberByID(int ID)
    {
        if (ID == 0)
        {
            return 0;
        }
        int number = 0;

        EquipmentRef temp = ConfigMng.Instance.GetEquipmentRef(ID);

        if (temp == null)
        {
            return 0;
        }

        if (temp.serverResId != 0)
        {
            number = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)temp.serverResId);
        }
        else
        {
            number = GetNumberByType(ID);
        }
        return number;
    }

    ///穿戴套装数
    public int SuitNumb(List<int> suitList)
    {
        int number = 0;
        foreach (EquipmentInfo _info in equipDictionary.Values)
        {
            if (suitList.Contains(_info.EID))
            {
                number++;
            }
        }
        return number;
    }
    /// <summary>
    /// 弹物品获得信息
    /// </summary>
    /// <param name="info"></param>
    private void AddGotEquipTip(EquipmentInfo info)
    {
        string[] str;
        str = new string[2];
        str[0] = string.Empty;
        str[1] = string.Empty;
        int temp = 0;
        if (!backPackDictionary.ContainsKey(info.InstanceID))
        {
            str[0] = info.ItemStrColor + info.ItemName;
            str[1] = info.StackCurCount.ToString();
            temp = info.StackCurCount;
        }
        else
        {
            if (backPackDictionary[info.InstanceID].StackCurCount < info.StackCurCount)
            {
                str[0] = info.ItemStrColor + info.ItemName;
                str[1] = (info.StackCurCount - backPackDictionary[info.InstanceID].StackCurCount).ToString();
                temp = info.StackCurCount - backPackDictionary[info.InstanceID].StackCurCount;
            }
        }
        //道具增加判定---判读str[0] != string.Empty---止边界问题
        if (str[0] != string.Empty)
        {
            // str[1] always holds the same number as temp here, so the preview carries the gained
            // count and not the total stack.
            EquipmentInfo info2 = new EquipmentInfo(info.EID, int.Parse(str[1]), EquipmentBelongTo.PREVIEW);
            GameCenter.messageMng.AddClientMsg(info2, 67);

            //发送给聊天管理类
            if (GameCenter.chatMng != null)
            {
                // The chat copy keeps the real InstanceID alongside the gained count, unlike the
                // tip's preview item.
                EquipmentInfo temInfo = new EquipmentInfo(info.EID, info.InstanceID, temp, EquipmentBelongTo.PREVIEW);
                if (temInfo != null)
                {
                    GameCenter.chatMng.SendEquipmentinfo(temInfo);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the given instance is the one currently worn in its slot, and false for
    /// any other item.
    /// </summary>
    public bool DifferentEquip(EquipmentInfo _info)
    {
        if (equipDictionary.ContainsKey(_info.Slot) && equipDictionary[_info.Slot].InstanceID == _info.InstanceID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断背包空间是否足够
    /// </summary>
    /// <param name="_itemList"></param>
    /// <returns></returns>
    public bool JugeBagIsEnough(List<EquipmentInfo> _itemList)
    {
        int number = 0;
        for (int i = 0; i < _itemList.Count; i++)
        {
            if (_itemList[i].ServerResID != 0) //所增资源不需要占用背包空间
            {
                continue;
            }
            number++;
        }

        int myNumber = BagItemNum;
        int allNumber = BagSumNum;
        bool status = ((myNumber + number) <= allNumber);
        if (!status)
        {
            GameCenter.messageMng.AddClientMsg(18);
        }
        return status; ;
    }

    ///判断背包容量是否足够
    public bool JugeBagIsEnough(Dictionary<int, EquipmentInfo> _dic)
    {
        int number = 0;
        foreach (EquipmentInfo _item in _dic.Values)
        {
            if (_item.ServerResID != 0 )
            {
                continue;
            }
            number++;
        }
        int myNumber = BagItemNum;
        int allNumber = BagSumNum;
        bool status = ((myNumber + number) <= allNumber);
        return status; 
    }

    /// <summary>
    /// Same check as the dictionary overload, but it shows message 18 when the items do not fit.
    /// </summary>
    public bool JugeBagIsEnoughAlongDic(Dictionary<int, EquipmentInfo> _dic)
    {
        int number = 0;
        foreach (EquipmentInfo _item in _dic.Values)
        {
            if (_item.ServerResID != 0)
            {
                continue;
            }
            number++;
        }

        int myNumber = BagItemNum;
        int allNumber = BagSumNum;
        bool status = ((myNumber + number) <= allNumber);
        if (!status)
        {
            GameCenter.messageMng.AddClientMsg(18);
        }
        return status;
    }
    #region 插入自动开启礼包物品
    /// <summary>
    /// 判断是否有自动开启的礼包
    /// </summary>
    /// <returns></returns>
    public bool JugeIsHaveRewardBox()
    {
        foreach (EquipmentInfo _item in backPackDictionary.Values)
        {
            if (_item.OldSort == 203 && _item.UseReqLevel <= GameCenter.curMainPlayer.actorInfo.Level)
            {
                if (OnBackpackHaveRewardBox != null)
                {
                    OnBackpackHaveRewardBox(_item);
                    return true;
                }
                break;
            }
        }
        return false;
    }
    #endregion

    #region 判断是否有更好装备在背包
    /// <summary>
    /// 判断该装备是不是背包中该类型中最厉害的
    /// </summary>
    /// <param name="_info"></param>
    /// <returns></returns>
    public EquipmentInfo IsBetterInCurEquip(EquipmentInfo _info)
    {
        EquipmentInfo betterInfo = _info;
        foreach (EquipmentInfo item in backPackDictionary.Values)
        {
            if (_info.Slot == item.Slot && InventoryUtility.CheckClass(item,
                GameCenter.mainPlayerMng.MainPlayerInfo.Prof))
            {
                if (betterInfo == null)
                {
                    betterInfo = item;
                }
                else if (betterInfo.BaseGS < item.BaseGS)
                {
                    betterInfo = item;
                }
            }
        }
        return betterInfo;
    }
    /// <summary>
    /// 判断是否有穿戴的装备没有最好
    /// </summary>
    /// <returns></returns>
    public bool IsHaveBeterEquipInBag()
    {
        bool _isHaveMax = false;
        EquipmentInfo maxInfo = null;
        foreach (EquipmentInfo item in backPackDictionary.Values)
        {
            if (item.Family == EquipmentFamily.ARMOR || item.Family == EquipmentFamily.JEWELRY)
            {
                if (InventoryUtility.CheckClass(item, GameCenter.mainPlayerMng.MainPlayerInfo.Prof))
                {
                    if (EquipDictionary.ContainsKey(item.Slot))
                    {
                        // A backpack item with the same GS as the worn item is skipped.
                        if (EquipDictionary[item.Slot].GS == item.GS)
                        {
                            continue;
                        }
                        // The worn item is itself in the backpack map and is passed over by the
                        // equal-GS skip above. The best item is chosen by BaseGS, but the
                        // comparison below uses GS.
                        maxInfo = IsBetterInCurEquip(EquipDictionary[item.Slot]);
                        // Example: worn GS 100, the backpack item being checked has GS 80, and the
                        // slot's best by BaseGS has GS 120. Since 120 > 80, the result is true and
                        // the GS 120 item is raised.
                        if (maxInfo.GS > item.GS)
                        {
                            _isHaveMax = true;
                            if (OnBackpackHaveBetterEquipment != null)
                            {
                                OnBackpackHaveBetterEquipment(maxInfo);
                            }
                            break;
                        }
                        else
                        {
                            _isHaveMax = false;
                        }
                    }
                    else
                    {
                        _isHaveMax = true;
                        if (OnBackpackHaveBetterEquipment != null)
                        {
                            OnBackpackHaveBetterEquipment(item);
                        }
                        break;
                    }
                }
            }
        }
        return _isHaveMax;
    }
    #endregion

    #region 快速购买
    public bool QuickBuyreminder
    {
        set { quickBuyreminder = value; }
        get { return quickBuyreminder; }
    }
    public bool isNeedTipWhenQuickBuy = true;
    public bool quickBuyreminder = true;
    /// <summary>
    /// 快速购买成功通知
    /// </summary>
    public System.Action QuickBuySuccesEvent;
    /// <summary>
    /// 自己操作购买成功提示
    /// </summary>
    public void SetIsNeedTipWhenQuickBuy(bool _flag)
    {
        isNeedTipWhenQuickBuy = _flag;
    }
    /// <summary>
    /// 快速购买成功
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_QuickBuySucces(Pt _pt)
    {
        if (QuickBuySuccesEvent != null)
        {
            QuickBuySuccesEvent();
        }
    }

    /// <summary>
    /// 请求购买物品
    /// </summary>
    /// <param name="_infoList"></param>
    public void C2S_AskQuickBuy(List<EquipmentInfo> _infoList)
    {
        if (_infoList.Count <= 0) return;
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bandDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        int totalPrice = 0;
        for (int i = 0; i < _infoList.Count; i++)
        {
            totalPrice += _infoList[i].QuickBuy * _infoList[i].StackCurCount;
        }
        if (totalPrice > diamond + bandDiamond)
        {
            //钻石不足提示充值界面
            GameCenter.messageMng.AddClientMsg(137,
                    delegate
                    {
                        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
                    }, delegate { });
        }

        NetMsgMng.SendMsg(new pt_req_quick_buy_d15d()
        {
            quick_buy_id = 0,
            quick_buy_item = (uint)_infoList[0].EID,
            quick_buy_num = (uint)_infoList[0].StackCurCount
        });
    }
    #endregion

    #region 剩余购买数
    /// <summary>
    /// The number of gold purchases already made, as reported by the server.
    /// </summary>
    protected int times = 0;
    public int Times
    {
        // Remaining purchases are the VIP allowance minus the ones already made. Example: an
        // allowance of 10 with 3 bought leaves 7.
        get
        {
            int buyGoldTimes = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
            int overallTimes = ConfigMng.Instance.GetVipRef(buyGoldTimes).buyGoldTimes;
            int remaining = overallTimes - times;
            remaining = Mathf.Clamp(remaining, 0, overallTimes - times);
            return remaining;
        }
        // Raises DiamondBuyGoldSuccessEvent on every assignment, even when the value does not
        // change.
        protected set
        {
            times = value;
            if (DiamondBuyGoldSuccessEvent != null)
            {
                DiamondBuyGoldSuccessEvent();
            }
        }
    }
    /// <summary>
    /// 当前购买获得的倍数
    /// </summary>
    public BuyGoldRef CurBuyGoldRef
    {
        // The next purchase is number times + 1, and its configuration decides the reward.
        // Example: an allowance of 10 with 10 already bought gives 11, which is over the limit, so
        // the result is null.
        get
        {
            int buyGoldTimes = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
            int overallTimes = ConfigMng.Instance.GetVipRef(buyGoldTimes).buyGoldTimes;
            int alreadyBuyTimes = times;
            int newTimes = alreadyBuyTimes + 1;
            if (newTimes > overallTimes)
            {
                return null;
            }
            return ConfigMng.Instance.GetBuyGoldRef(newTimes);
        }
    }
    #endregion

    #region 钻石购买金币
    /// <summary>
    /// 购买金币成功
    /// </summary>
    public System.Action DiamondBuyGoldSuccessEvent;
    /// <summary>
    /// 钻石购买金币
    /// </summary>
    public void C2S_DiamondBuyGold()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1233 });
    }
    /// <summary>
    /// 钻石购买次数询问
    /// </summary>
    protected void C2S_DiamondBuyGoldCount()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1234 });
    }
    /// <summary>
    /// 钻石购买金币服务端回发
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_DiamondBuyGoldSuccess(Pt _pt)
    {
        pt_buy_coin_d163 data = _pt as pt_buy_coin_d163;
        //购买次数
        Times = (int)data.buy_coin_time;
    }
    #endregion

    #region 装备评分
    /// <summary>
    /// OnStarUpdate fires only when the value actually changes, so repeated identical replies stay
    /// silent.
    /// </summary>
    public int Star
    {
        get { return star; }
        protected set
        {
            if(star != value)
            {
                star = value;
                if(OnStarUpdate != null)
                {
                    OnStarUpdate();
                }
            }
        }
    }
    protected int star = 0;
    public System.Action OnStarUpdate;
    /// <summary>
    /// 询问对方装备评分
    /// </summary>
    protected void C2S_EquipmentStar()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1235 });
    }
    /// <summary>
    /// 得到对方评分
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetEquipmentStar(Pt _pt)
    {
        pt_all_star_d164 tempInfo = _pt as pt_all_star_d164;
        Star = (int)tempInfo.star_num;
    }
    #endregion

    #region 巅峰宝箱
    /// <summary>
    /// Merged by serverData.id from S2C_GetTFBoxInfo, with a box removed when its reward succeeds.
    /// UnRegist empties the list.
    /// </summary>
    public List<TFBoxInfo> tfBoxInfoList = new List<TFBoxInfo>();

    /// <summary>
    /// 领取条件开关
    /// </summary>
    protected SwitchLimit hasSwitchLimit = SwitchLimit.Limit;

    /// <summary>
    /// 特权领取间隔
    /// </summary>
    protected uint royalBoxTimeNum;

    #region 外部接口
    public System.Action GetTFBoxInfoEvent;
    public System.Action GetTFBoxSucces;

    /// <summary>
    /// Action codes sent in pt_action messages for the TFBox requests below.
    /// </summary>
    public enum TFBoxMsgAction
    {
        AskTFBoxInfo = 1246,
        AskTFBoxReward = 1245,
        AskStartOpenBox = 1244,
    }

    public SwitchLimit HasSwitchLimit
    {
        get { return hasSwitchLimit; }
        set { hasSwitchLimit = value; }
    }

    public uint RoyalBoxTimeNum
    {
        get { return royalBoxTimeNum; }
        set { royalBoxTimeNum = value; }
    }

    /// <summary>
    /// 获得巅峰宝箱信息
    /// </summary>
    public void C2S_AskTFBoxInfo()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (uint)TFBoxMsgAction.AskTFBoxInfo,
        });
    }
    /// <summary>
    /// 请求领取奖励
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_AskTFBoxReward(int _id)
    {
        if (IsBagFull)
        {
            GameCenter.messageMng.AddClientMsg(18);
            return;
        }
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = (uint)TFBoxMsgAction.AskTFBoxReward,
            data = (ulong)_id,
        });
    }

    /// <summary>
    /// 请求开宝箱(_type  1免费    2钻石)
    /// </summary>
    public void C2S_AskStartOpenBox(int _type,int _id,int _fee)
    {
        if (_type == 2)
        {
            int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
            int bandDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
            if (diamond + bandDiamond < _fee)
            {
                GameCenter.messageMng.AddClientMsg(137,
                    delegate
                    {
                        InventoryUtility.SetNextWndType(GUIType.TFBOX, SubGUIType.NONE);
                        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
                    }, delegate { });
                return;
            }
        }
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = (uint)TFBoxMsgAction.AskStartOpenBox,
            data_One = (ulong)_id,
            data_Two = (ulong)_type,
        });
    }
    #endregion

    /// <summary>
    /// 服务端发回巅峰宝箱信息
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetTFBoxInfo(Pt _pt)
    {
        pt_royal_box_info_d168 recInfo = _pt as pt_royal_box_info_d168;
        if (recInfo == null)
        {
            Debug.LogError("pt_royal_box_info_d168拆包失败");
            return;
        }

        HasSwitchLimit = (SwitchLimit)recInfo.royal_box_astrict;
        RoyalBoxTimeNum = recInfo.royal_box_time;

        for (int i = 0; i < recInfo.royal_box_list.Count; i++)
        {
            TFBoxServerData tempdata = new TFBoxServerData(recInfo.royal_box_list[i]);

            TFBoxInfo tfbox = tfBoxInfoList.Find(temp => temp.serverData.id == tempdata.id);
            //更新
            if (tfbox != null)
            {
                tfbox.UpdateData(tempdata);
            }
            else
            {
                tfBoxInfoList.Add(new TFBoxInfo(tempdata));
            }
        }

        if (GetTFBoxInfoEvent != null)
        {
            GetTFBoxInfoEvent();
        }
    }

    /// <summary>
    /// 服务端发回领取巅峰宝箱成功
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetTFBoxSuccess(Pt _pt)
    {
        pt_royal_box_succeed_d169 data = _pt as pt_royal_box_succeed_d169;     
        if (data == null)
        {
            Debug.LogError("pt_royal_box_succeed_d169拆包失败");
            return;
        }

        TFBoxInfo tfinfo = tfBoxInfoList.Find(temp => temp.serverData.id == data.royal_box_id);

        List<EquipmentInfo> _items = new List<EquipmentInfo>();
        for (int i = 0; i < data.item_list.Count; i++)
        {
            EquipmentInfo equipInfo = new EquipmentInfo((int)data.item_list[i].item_id, (int)data.item_list[i].item_num, EquipmentBelongTo.PREVIEW);
            if (tfinfo != null && equipInfo != null)
            {
                _items.Add(equipInfo);
            }
        }

        if (tfinfo != null)
        {
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            if (GameCenter.curGameStage is PlayGameStage)
                (GameCenter.curGameStage as PlayGameStage).RandomBoxReward(_items);

            tfBoxInfoList.Remove(tfinfo);
        }

        if (GetTFBoxSucces != null)
        {
            GetTFBoxSucces();
        }
    }
    /// <summary>
    /// 使用宝箱提示调整顺序   
    /// 1  时间最早打开   2  时间最晚打开
    /// </summary>
    /// <param name="_e1"></param>
    /// <param name="_e2"></param>
    protected int SortInfo(TFBoxInfo _e1, TFBoxInfo _e2)
    {
        if (_e1.serverData.getTime < _e2.serverData.getTime)
        {
            return int.MinValue;
        }
        return int.MaxValue;
    }


    /// <summary>
    /// 请求设置宝箱状态
    /// </summary>
    /// <param name="_info"></param>
    /// <param name="_state"></param>
    public void SetState(TFBoxInfo _info, TFBoxInfo.State _state)
    {
        TFBoxInfo info = tfBoxInfoList.Find(temp => temp.serverData.id == _info.serverData.id);
        if (info != null)
        {
            info.CurState = _state;
        }
    }

    /// <summary>
    /// 检测是否有其他宝箱侦测倒计时
    /// </summary>
    /// <returns></returns>
    public bool IsHaveOtherProcessingBox()
    {
        bool isHave = false;
        for (int i = 0; i < tfBoxInfoList.Count; i++)
        {
            if (tfBoxInfoList[i].CurState == TFBoxInfo.State.Processing)
            {
                return true;
            }
        }
        return isHave;
    }

    /// <summary>
    /// 检测是否有其他操作允许
    /// </summary>
    /// <returns></returns>
    public bool IsHaveOtherActionBox()
    {
        bool isHave = false;
        for (int i = 0; i < tfBoxInfoList.Count; i++)
        {
            if (tfBoxInfoList[i].CurState == TFBoxInfo.State.Processing
                || tfBoxInfoList[i].CurState == TFBoxInfo.State.Open)
            {
                return true;
            }
        }
        return isHave;
    }

    /// <summary>
    /// 获得当前进行中的宝箱
    /// </summary>
    /// <returns></returns>
    public TFBoxInfo GetCurProccingBox()
    {
        TFBoxInfo tempinfo = null;
        for (int i = 0; i < tfBoxInfoList.Count; i++)
        {
            if (tfBoxInfoList[i].CurState == TFBoxInfo.State.Processing)
            {
                return tfBoxInfoList[i];
            }
        }
        return tempinfo;
    }
    #endregion

    #region 主城挂机
    /// <summary>
    /// Parameter 867 sets the opening level. When that entry is missing, the level falls back to
    /// 55.
    /// </summary>
    public int CityExpOpenLevel
    {
        get
        {
            int arg = 55;
            ParaConfigRef extra = ConfigMng.Instance.GetParaRef(867);

            if (extra != null)
            {
                arg = (int)extra.val;
            }

            return arg;
        }
    }

    public bool CityExpIsOpen
    {
        get
        {
            int level = GameCenter.mainPlayerMng.MainPlayerInfo.Level;

            return level >= CityExpOpenLevel;
        }
    }

    /// <summary>
    /// Returns the remaining uses of group 6 from SurplusUseTime. The value 5 is always
    /// overwritten.
    /// </summary>
    public int CurUseMaxCount
    {
        get
        {
            int arg = 5;
            arg = SurplusUseTime(6);
            return arg;
        }
    }

    /// <summary>
    /// Builds a new list on each call from the held entries with these three EIDs, in dictionary
    /// enumeration order.
    /// </summary>
    public List<EquipmentInfo> CityExpInfoList()
    {
        List<EquipmentInfo> currInfo = new List<EquipmentInfo>();
        foreach (EquipmentInfo info in backPackDictionary.Values)
        {
            if (info.EID == 70007 || info.EID == 70008 || info.EID == 70009)
            {
                currInfo.Add(info);
            }
        }

        return currInfo;
    }

    protected bool isCityExp = false;

    public bool IsCityExp
    {
        get { return isCityExp; }
    }

    /// <summary>
    /// Raises the start or end event on every call, even when the flag does not change.
    /// </summary>
    public void SetIsCityExp(bool _isCityExp)
    {
        isCityExp = _isCityExp;

        if (isCityExp)
        {
            if (StartCityExpEvent != null)
            {
                StartCityExpEvent();
            }
        }
        else
        {
            if (EndCityExpEvent != null)
            {
                EndCityExpEvent();
            }
        }
    }

    public System.Action StartCityExpEvent;
    public System.Action EndCityExpEvent;

    /// <summary>
    /// Switches the local mode on right after sending, without waiting for a server reply.
    /// </summary>
    public void C2S_AskStartCityExp(int _itemID)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 1278,
            data = (ulong)_itemID
        });

        S2C_StartCityExp();
    }
	
	/// <summary>
	/// 通知服务端中断挂机
	/// </summary>
	public void C2S_StopCityExp()
	{
		Debug.Log("通知服务端中断主城挂机的操作");
		NetMsgMng.SendMsg(new pt_action_d002()
		{
			action = 1279,
		});
	}

    protected void S2C_StartCityExp()
    {
        SetIsCityExp(true);
    }
    #endregion

    #region 魔法熔炉
    public System.Action OpenPowerPotEvent;
    public System.Action UpPowerPotLevelEvent;

    /// <summary>
    /// 开启一个熔炉
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_OpenPowerPot(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 1282,
            data = (ulong)_id,
        });
    }

    /// <summary>
    /// 升级一个熔炉
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_UpPowerPotLevel(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 1283,
            data = (ulong)_id,
        });
    }

    /// <summary>
    /// 发送请求服务端数据的消息协议
    /// </summary>
    public void C2S_AskPowerPotServerData()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = 1281
        });
    }
    /// <summary>
    /// 接收服务器发来的魔法熔炉数据的消息协议
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetPowerPotList(Pt _pt)
    {
        pt_strength_oven_info_d186 recInfo = _pt as pt_strength_oven_info_d186;
        if (recInfo != null)
        {
            if (CurPowerPotInfo != null)
            {
                CurPowerPotInfo.GetPowerPotListSerData(recInfo);
                if (OpenPowerPotEvent != null)
                {
                    OpenPowerPotEvent();
                }
                if (UpPowerPotLevelEvent != null)
                {
                    UpPowerPotLevelEvent();
                }
            }
            else
            {
                Debug.LogError("CurPowerPotInfo == null");
            }
        }
        else
        {
            Debug.LogError("pt_strength_oven_info_d186拆箱失败");
        }

    }

    #endregion










    /// <summary>
    /// Subscribed to OnBackpackUpdate in Init, so every backpack refresh reruns the red-point
    /// check.
    /// </summary>
    private void ItemNumbChange()
    {
        CheckRedPoint();
    }

    /// <summary>
    /// 红点检查
    /// </summary>
    private void CheckRedPoint()
    {
        List<EquipmentInfo> currList = new List<EquipmentInfo>();
        foreach (EquipmentInfo item in equipDictionary.Values)
        {
            currList.Add(item);
        }
        GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Strenge);
        GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.StarUp);
        GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Inlay);
        for (int i = 0; i < currList.Count; ++i)
        {
            if (currList[i].IsSatisfyStreng)
            {
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Strenge);
                break;
            }
        }

        for (int i = 0; i < currList.Count; ++i)
        {
            if (currList[i].IsSatisfyStarUp)
            {
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.StarUp);
                break;
            }
        }

        for (int i = 0; i < currList.Count; ++i)
        {
            if (currList[i].IsInlayCanUpdate)
            {
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Inlay);
                break;
            }
        }
    }

    #region 服务器开宝箱
    /// <summary>
    /// 第一次登陆判断图片显示
    /// </summary>
    public bool firstLoginJugeGiftCanUse = false;
    
    /// <summary>
    /// 等级足够  角色界面打开  包裹物品显示礼包动画
    /// </summary>
    /// <param name="_flag"></param>
    public void SetFirstLoginJugeGiftCanUse(bool _flag)
    {
        LvOpenTreasure();
        firstLoginJugeGiftCanUse = _flag;
    }
    #endregion

    /// <summary>
    /// Read from configuration parameter 2 on every access. Parameter 3 gives AddBagNum in the same
    /// way.
    /// </summary>
    public int InitBagNum
    {
        get { return (int)ConfigMng.Instance.GetParaRef(2).val; }
    }
    public int AddBagNum
    {
        get { return (int)ConfigMng.Instance.GetParaRef(3).val; }
    }
    /// <summary>
    /// 判断该物品栏位是否装备
    /// </summary>
    /// <param name="_slot"></param>
    /// <returns></returns>
    public bool IsArm(EquipSlot _slot, int _instanceID)
    {
        bool _isArm = false;
        if (_slot != EquipSlot.LOST && EquipDictionary.ContainsKey(_slot))
        {
            _isArm = true;
        }
        return _isArm;
    }

    /// <summary>
    /// 判断该物品是否存在于背包栏位
    /// </summary>
    /// <param name="_instanceID"></param>
    /// <returns></returns>
    public bool IsInBag(int _instanceID)
    {
        bool _isPreserve = false;
        if (BackPackDictionary.ContainsKey(_instanceID))
        {
            _isPreserve = true;
        }
        return _isPreserve;
    }

}
