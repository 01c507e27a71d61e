/*
 * Keeps the client-side state of a player's mount. It wraps a MountData record stored in the base
 * class's qt field and derives names, models, equipment, bone effects and attribute previews from
 * config tables through ConfigMng. Server messages (scene_ply, the E114 broadcast, a whole
 * MountData, or one field at a time through UpdateMountInfo) write into serverData. When the mount
 * or illusion id changed they call ownerInfo.UpdateMount; when only the riding state flipped they
 * raise the ride callbacks instead. They then rebuild eqDic, boneEffectList and propDic through
 * ProcessEquipment, which ends by calling EqPropSet. RefData and IllusionRefData cache config rows
 * and reload them whenever the ids in serverData move, and most display getters prefer illusion
 * data over base mount data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 坐骑数据类
/// </summary>
[Hotfix]
public partial class MountInfo : ActorInfo
{
    /// <summary>
    /// Set to true by the constructor that takes an owner and at the end of Update(MountData).
    /// </summary>
    protected bool hasInited;
    /// <summary>
    /// 该坐骑的所属者
    /// </summary>
    protected PlayerBaseInfo ownerInfo;
    /// <summary>
    /// 上下马状态更新回调
    /// </summary>
    public Action<bool> OnRideStateUpdate;
    /// <summary>
    /// 坐骑被喂养时回调
    /// </summary>
    public Action OnBeFeeded;
    /// <summary>
    /// 坐骑装备更新通知
    /// </summary>
    public Action<int> OnEqChangeEvent;
    /// <summary>
    /// 坐骑幻化更新通知
    /// </summary>
    public Action OnChange;
    public Action OnMoungSkinEvent;
    /// <summary>
    /// 坐骑喂养暴击回调
    /// </summary>
    public Action OnFeedCritEvent;
    /// <summary>
    /// 坐骑参考数据
    /// </summary>    
    protected MountRef refData;
    /// <summary>
    /// 坐骑幻化参考数据
    /// </summary>
    protected MountIllusionRef illusionRefData;
    /// <summary>
    /// 上一个坐骑的id
    /// </summary>
    protected int oldMountID;
    /// <summary>
    /// 上一次的幻化id
    /// </summary>
    protected int oldChangeID;
    /// <summary>
    /// 装备 实时
    /// </summary>
    protected Dictionary<MountEqPosition, MountequipRef> eqDic;
    /// <summary>
    /// 装备骨骼特效列表
    /// </summary>
    protected List<BoneEffectRef> boneEffectList;
    /// <summary>
    /// 该坐骑当前的坐骑预览，表示坐骑的模型
    /// </summary>
    protected EquipmentInfo previewItem;
    //上次属性记录
    public int oldLevel;
    /// <summary>
    /// 坐骑模型资源地址
    /// </summary>
    protected string assetName;
    /// <summary>
    /// 只是战斗中的状态, 是否在移动
    /// </summary>
    protected bool isMoving;
    /// <summary>
    /// 坐骑属性
    /// </summary>
    protected Dictionary<ActorPropertyTag, ProperSinger> propDic;
    /// <summary>
    /// Only allocates the collections and sets oldChangeID; serverData is not assigned here, so
    /// members that read it need qt to be set first.
    /// </summary>
    public MountInfo()
    {
        // Starting at -1 makes the first scene_ply or E114 update count as an illusion change for
        // any non-negative currskin. For example, currskin 0 gives 0 != -1, so UpdateMount is
        // called.
        oldChangeID = -1;
        eqDic = new Dictionary<MountEqPosition, MountequipRef>();
        boneEffectList = new List<BoneEffectRef>();
        assetName = string.Empty;
        propDic = new Dictionary<ActorPropertyTag, ProperSinger>();
    }
    /// <summary>
    /// 该构造函数只有在自己的时候才调用
    /// </summary>
    /// <param name="_actorData"></param>
    public MountInfo(MountData _actorData)
    {
        oldChangeID = -1;
        eqDic = new Dictionary<MountEqPosition, MountequipRef>();
        boneEffectList = new List<BoneEffectRef>();
        assetName = string.Empty;
        propDic = new Dictionary<ActorPropertyTag, ProperSinger>();
        // Stores the record in base.qt. Unlike the owner constructor, it builds no preview item,
        // does not notify an owner and does not process equipment, so eqDic stays empty until an
        // Update call.
        serverData = _actorData;
    }
    /// <summary>
    ///初始化该坐骑
    /// </summary>
    /// <param name="_actorData"></param>
    /// <param name="_info"></param>
    public MountInfo(MountData _actorData, PlayerBaseInfo _info)
    {
        oldChangeID = -1;
        eqDic = new Dictionary<MountEqPosition, MountequipRef>();
        boneEffectList = new List<BoneEffectRef>();
        assetName = string.Empty;
        propDic = new Dictionary<ActorPropertyTag, ProperSinger>();
        // The order matters here: the owner is notified with UpdateMount before ProcessEquipment
        // runs, so at that moment eqDic, boneEffectList and propDic are still empty.
        hasInited = true;
        serverData = _actorData;
        ownerInfo = _info;
        if (RefData != null)
        {
            // The preview item is built from the config's itemID with a count of 1. If the config
            // row is missing, previewItem stays null and PreviewItem returns null.
            previewItem = new EquipmentInfo(RefData.itemID, 1, EquipmentBelongTo.PREVIEW);
        }
        if (ownerInfo != null)
        {
            ownerInfo.UpdateMount(this);
        }
        ProcessEquipment();
    }
    /// <summary>
    /// 构造函数，队员坐骑数据初始化
    /// </summary>
    /// <param name="_msg"></param>
    /// <param name="_belongto"></param>
    public MountInfo(st.net.NetBase.scene_ply _msg, PlayerBaseInfo _belongto)
    {
        oldChangeID = -1;
        eqDic = new Dictionary<MountEqPosition, MountequipRef>();
        boneEffectList = new List<BoneEffectRef>();
        assetName = string.Empty;
        propDic = new Dictionary<ActorPropertyTag, ProperSinger>();
        // Builds a fresh MountData from a team member's scene message, so this mount's data is
        // separate from any other record.
        ownerInfo = _belongto;
        serverData = new MountData();
        serverData.configID = (int)_msg.ride_type;
        serverData.saddle = (int)_msg.eq1;
        serverData.horseShoe = (int)_msg.eq2;
        serverData.head = (int)_msg.eq3;
        serverData.armor = (int)_msg.eq4;
        serverData.reins = (int)_msg.eq5;
        serverData.foot = (int)_msg.eq6;
        // eqQualityList is filled in a fixed order: index 0 saddle, 1 horseShoe, 2 head, 3 armor,
        // 4 reins, 5 foot. ProcessEquipment casts these indices to MountEqPosition, and
        // UpdateMountInfo's EQONE..EQSIX cases write to the same indices.
        serverData.eqQualityList.Add(serverData.saddle);
        serverData.eqQualityList.Add(serverData.horseShoe);
        serverData.eqQualityList.Add(serverData.head);
        serverData.eqQualityList.Add(serverData.armor);
        serverData.eqQualityList.Add(serverData.reins);
        serverData.eqQualityList.Add(serverData.foot);
        serverData.curChangeId = (int)_msg.currskin;
        // In the network messages, ride_state 1 means riding and every other value means not
        // riding.
        serverData.isRiding = (_msg.ride_state == 1);
        if (OnRideStateUpdate != null)
        {
            OnRideStateUpdate(serverData.isRiding);
        }
        // The owner's callback gets the riding state with a second argument of true. A missing
        // owner is only logged, and construction goes on to process equipment.
        if (ownerInfo != null)
        {
            if (ownerInfo.OnMountRideStateUpdate != null)
            {
                ownerInfo.OnMountRideStateUpdate(serverData.isRiding, true);
            }
        }
        else
        {
            Debug.LogError("坐骑的ownerInfo数据为空");
        }
        ProcessEquipment();
    }
    /// <summary>
    /// A typed view over base.qt. The `as` cast gives null when qt holds some other type. Only
    /// UpdateMountInfo and UpdateMountSkin check for that; the other members dereference it
    /// directly.
    /// </summary>
    protected MountData serverData
    {
        get
        {
            return base.qt as MountData;
        }
        set
        {
            base.qt = value;
        }
    }
    /// <summary>
    /// 更新acoc的坐骑数据
    /// </summary>
    /// <param name="_actorData"></param>
    public void UpdateOpcMount(MountData _actorData)
    {
        // Copies only the cross-server fields and curChangeId. The lists are assigned by
        // reference, so this record shares them with the caller. No callbacks, no cache clearing
        // and no equipment rebuild take place here.
        serverData.opcMountID = _actorData.opcMountID;
        serverData.curChangeId = _actorData.curChangeId;
        serverData.opcSkinChangeList = _actorData.opcSkinChangeList;
        serverData.opcMountEquioList = _actorData.opcMountEquioList;
    }
    /// <summary>
    /// 更新坐骑数据(70协议)
    /// </summary>
    /// <param name="_msg"></param>
    public void Update(st.net.NetBase.scene_ply _msg)
    {
        // Remembers the previous riding state so that a flip can be told apart from an unchanged
        // state below.
        bool flag = serverData.isRiding;
        serverData.configID = (int)_msg.ride_type;
        serverData.saddle = (int)_msg.eq1;
        serverData.horseShoe = (int)_msg.eq2;
        serverData.head = (int)_msg.eq3;
        serverData.armor = (int)_msg.eq4;
        serverData.reins = (int)_msg.eq5;
        serverData.foot = (int)_msg.eq6;
        serverData.eqQualityList.Clear();
        serverData.eqQualityList.Add(serverData.saddle);
        serverData.eqQualityList.Add(serverData.horseShoe);
        serverData.eqQualityList.Add(serverData.head);
        serverData.eqQualityList.Add(serverData.armor);
        serverData.eqQualityList.Add(serverData.reins);
        serverData.eqQualityList.Add(serverData.foot);
        serverData.curChangeId = (int)_msg.currskin;
        // A change id of 0 means no illusion. Clearing the cache means IllusionRefData, which
        // never looks up id 0, returns null, and the getters fall back to the base mount.
        if (serverData.curChangeId == 0)
        {
            illusionRefData = null;
        }
        serverData.isRiding = (_msg.ride_state == 1);
        // && binds tighter than ||, so the test reads ((old>=0 || cur>=0) && cur != old) ||
        // oldMountID != configID. Example: old skin 3, currskin 3, old mount 5, ride_type 5 gives
        // false, so only the ride-state branch can run. With ride_type 6 it gives true, 6 is
        // recorded and UpdateMount is called; the ride callbacks are not raised in that branch
        // even if riding also changed.
        if ((oldChangeID >= 0 || serverData.curChangeId >= 0) && serverData.curChangeId != oldChangeID || oldMountID != serverData.configID)
        {
            oldChangeID = serverData.curChangeId;
            oldMountID = serverData.configID;
            if (ownerInfo != null)
            {
                ownerInfo.UpdateMount(this);
            }
        }
        else if (flag != serverData.isRiding)
        {
            if (OnRideStateUpdate != null)
            {
                OnRideStateUpdate(serverData.isRiding);
            }
            if (ownerInfo != null && ownerInfo.OnMountRideStateUpdate != null)
            {
                ownerInfo.OnMountRideStateUpdate(serverData.isRiding, true);
            }
        }
        // Runs whichever branch was taken, so the equipment-derived data always matches the
        // message just applied.
        ProcessEquipment();
    }
    /// <summary>
    /// 更新坐骑数据（E114）
    /// </summary> 
    /// <param name="_msg"></param>
    public void Update(pt_broadcast_ride_info_e114 _msg)
    {
        // Only a mount-up message (ride_state 1) carries the mount, equipment and skin fields. A
        // dismount keeps the previous configID, equipment and change id and changes only isRiding.
        bool flag = serverData.isRiding;
        serverData.isRiding = (_msg.ride_state == 1);
        if (serverData.isRiding)
        {
            serverData.configID = (int)_msg.ride_type;
            serverData.saddle = (int)_msg.eq1;
            serverData.horseShoe = (int)_msg.eq2;
            serverData.head = (int)_msg.eq3;
            serverData.armor = (int)_msg.eq4;
            serverData.reins = (int)_msg.eq5;
            serverData.foot = (int)_msg.eq6;
            serverData.eqQualityList.Clear();
            serverData.eqQualityList.Add(serverData.saddle);
            serverData.eqQualityList.Add(serverData.horseShoe);
            serverData.eqQualityList.Add(serverData.head);
            serverData.eqQualityList.Add(serverData.armor);
            serverData.eqQualityList.Add(serverData.reins);
            serverData.eqQualityList.Add(serverData.foot);
            serverData.curChangeId = (int)_msg.currskin;
            if (serverData.curChangeId == 0)
            {
                illusionRefData = null;
            }
        }
        // Loads the config row right away, unlike the lazy RefData getter. A null result is only
        // logged, and RefData will try again on its next access because a null cache triggers a
        // lookup.
        refData = ConfigMng.Instance.GetMountRef(serverData.configID);
        if (refData == null)
        {
            Debug.LogError("找不到id为" + serverData.configID + "的坐骑数据，请检查坐骑表，策划：张明");
        }
        // The same change test as the scene_ply overload. Because a dismount leaves the ids alone,
        // it usually lands in the ride-state branch.
        if ((oldChangeID >= 0 || serverData.curChangeId >= 0) && serverData.curChangeId != oldChangeID || oldMountID != serverData.configID)
        {
            oldChangeID = serverData.curChangeId;
            oldMountID = serverData.configID;
            if (ownerInfo != null)
            {
                ownerInfo.UpdateMount(this);
            }
        }
        else if (flag != serverData.isRiding)
        {
            if (OnRideStateUpdate != null)
            {
                OnRideStateUpdate(serverData.isRiding);
            }
            if (ownerInfo != null && ownerInfo.OnMountRideStateUpdate != null)
            {
                ownerInfo.OnMountRideStateUpdate(serverData.isRiding, true);
            }
        }
        ProcessEquipment();
    }
    /// <summary>
    /// 更新坐骑数据
    /// </summary>
    public void Update(MountData _actorData)
    {
        // Equipment ids are always copied. The change test below compares against serverData's
        // current values and does not use or update oldChangeID or oldMountID.
        serverData.saddle = _actorData.saddle;
        serverData.horseShoe = _actorData.horseShoe;
        serverData.head = _actorData.head;
        serverData.armor = _actorData.armor;
        serverData.reins = _actorData.reins;
        serverData.foot = _actorData.foot;
        serverData.eqQualityList.Clear();
        serverData.eqQualityList.Add(serverData.saddle);
        serverData.eqQualityList.Add(serverData.horseShoe);
        serverData.eqQualityList.Add(serverData.head);
        serverData.eqQualityList.Add(serverData.armor);
        serverData.eqQualityList.Add(serverData.reins);
        serverData.eqQualityList.Add(serverData.foot);
        if (serverData.curChangeId != _actorData.curChangeId || serverData.configID != _actorData.configID)
        {
            serverData.curChangeId = _actorData.curChangeId;
            if (serverData.curChangeId == 0)
            {
                illusionRefData = null;
            }
            serverData.configID = _actorData.configID;
            // In the change branch the riding state is copied before UpdateMount, but the ride
            // callbacks are not raised, so the owner's UpdateMount is the only notice of it.
            serverData.isRiding = _actorData.isRiding;
            if (ownerInfo != null)
            {
                ownerInfo.UpdateMount(this);
            }
        }
        else if (serverData.isRiding != _actorData.isRiding)
        {
            serverData.isRiding = _actorData.isRiding;
            if (OnRideStateUpdate != null)
            {
                OnRideStateUpdate(_actorData.isRiding);
            }
            if (ownerInfo != null && ownerInfo.OnMountRideStateUpdate != null)
            {
                ownerInfo.OnMountRideStateUpdate(_actorData.isRiding, true);
            }
        }
        ProcessEquipment();
        // Marks the mount as initialised only after the equipment has been rebuilt.
        hasInited = true;
    }
    #region 更新次要属性
    /// <summary>
    /// 更新坐骑次要属性状态消息
    /// </summary>
    /// <param name="_type">坐骑主要属性类型</param>
    /// <param name="_value">开关状态</param>
    public void UpdateMountInfo(int _type, int _value)
    {
        // This is the one update path that guards against a null serverData.
        if (serverData == null)
        {
            Debug.LogError("坐骑数据 serverData 为空，程序：王强");
            return;
        }
        // The raw int is cast to the enum. Values with no matching case reach default and are only
        // logged.
        MountPropChangeType val = (MountPropChangeType)_type;
        switch (val)
        {
            case MountPropChangeType.ID:
                // The previous id goes into oldMountID, and the new id is written both to configID
                // and to the Level base value, so Level mirrors the config id. RefData reloads
                // lazily on its next access because mountId no longer matches. Neither UpdateMount
                // nor ProcessEquipment is called.
                oldMountID = serverData.configID;
                serverData.configID = _value;
                serverData.baseValueDic[ActorBaseTag.Level] = _value;
                if (OnBaseUpdate != null)
                {
                    OnBaseUpdate(ActorBaseTag.Level, serverData.baseValueDic[ActorBaseTag.Level], false);
                }
                break;
            case MountPropChangeType.EXP:
                // Experience changes only call EqPropSet and not ProcessEquipment, so eqDic and
                // the bone effects are left as they are while propDic is rebuilt.
                serverData.baseValueDic[ActorBaseTag.Exp] = _value;
                EqPropSet();
                if (OnBeFeeded != null)
                {
                    OnBeFeeded();
                }
                break;
            case MountPropChangeType.EQONE:
                // Each EQ case writes its slot index (0..5) in the fixed saddle..foot order. The
                // list indexer throws if the list holds fewer than six entries. The scene_ply
                // constructor and the Update overloads always fill exactly six.
                serverData.eqQualityList[0] = _value;
                ProcessEquipment();
                if (OnEqChangeEvent != null)
                {
                    OnEqChangeEvent(0);
                }
                break;
            case MountPropChangeType.EQTWO:
                serverData.eqQualityList[1] = _value;
                ProcessEquipment();
                if (OnEqChangeEvent != null)
                {
                    OnEqChangeEvent(1);
                }
                break;
            case MountPropChangeType.EQTHREE:
                serverData.eqQualityList[2] = _value;
                ProcessEquipment();
                if (OnEqChangeEvent != null)
                {
                    OnEqChangeEvent(2);
                }
                break;
            case MountPropChangeType.EQFOUR:
                serverData.eqQualityList[3] = _value;
                ProcessEquipment();
                if (OnEqChangeEvent != null)
                {
                    OnEqChangeEvent(3);
                }
                break;
            case MountPropChangeType.EQFIVE:
                serverData.eqQualityList[4] = _value;
                ProcessEquipment();
                if (OnEqChangeEvent != null)
                {
                    OnEqChangeEvent(4);
                }
                break;
            case MountPropChangeType.EQSIX:
                serverData.eqQualityList[5] = _value;
                ProcessEquipment();
                if (OnEqChangeEvent != null)
                {
                    OnEqChangeEvent(5);
                }
                break;
            case MountPropChangeType.RIDINGSTATE:
                // In this message 0 means riding, the opposite of ride_state 1 in the scene
                // messages. Only this mount's OnRideStateUpdate is raised, not the owner's
                // OnMountRideStateUpdate.
                serverData.isRiding = (_value == 0);
                if (OnRideStateUpdate != null)
                {
                    OnRideStateUpdate(serverData.isRiding);
                }
                break;
            case MountPropChangeType.MOUNTCHANGE:
                // oldChangeID gets the previous id, not the new one. For example, going from skin
                // 2 to 5 leaves oldChangeID at 2 and curChangeId at 5, so the next scene_ply or
                // E114 update with currskin 5 sees 5 != 2, calls UpdateMount and records 5.
                oldChangeID = serverData.curChangeId;
                serverData.curChangeId = _value;
                if (_value == 0)
                {
                    illusionRefData = null;
                }
                if (OnChange != null)
                {
                    OnChange();
                }
                break;
            case MountPropChangeType.CRITTIP:
                // A crit notice during feeding changes no state; it only raises the event.
                if (OnFeedCritEvent != null)
                {
                    OnFeedCritEvent();
                }
                break;
            default:
                Debug.Log("未找到对应属性");
                break;
        }
    }
    /// <summary>
    /// 更新坐骑带皮
    /// </summary>
    /// <param name="_skinList"></param>
    public void UpdateMountSkin(List<st.net.NetBase.r_skin> _skinList)
    {
        if (serverData != null)
        {
            // Replaces the list reference without raising any callback; SkinChangeList returns
            // this same list.
            serverData.skinChangeList = _skinList;
        }
    }
    #endregion
    /// <summary>
    /// 装备属性改变
    /// </summary>
    protected void ProcessEquipment()
    {
        // eqDic is keyed by list index cast to MountEqPosition. An id with no equip config is
        // logged and skipped, so eqDic can hold fewer than six entries.
        eqDic.Clear();
        for (int i = 0; i < serverData.eqQualityList.Count; i++)
        {
            MountequipRef mountEqRef = ConfigMng.Instance.GetMountEqRef(serverData.eqQualityList[i]);
            if (mountEqRef != null)
            {
                if (!eqDic.ContainsKey((MountEqPosition)i))
                {
                    eqDic.Add((MountEqPosition)i, mountEqRef);
                }
                else
                {
                    eqDic[(MountEqPosition)i] = mountEqRef;
                }
            }
            else
            {
                Debug.LogError("找不到物品id为：" + serverData.eqQualityList[i] + "的坐骑装备数据，请检查坐骑装备配置表，策划：张明");
            }
        }
        // Rebuilds the bone effects from each equipped item's EquipmentRef. Contains drops
        // repeats, so an effect shared by two pieces is listed once, and the order follows eqDic's
        // enumeration order.
        boneEffectList.Clear();
        using (Dictionary<MountEqPosition, MountequipRef>.ValueCollection.Enumerator enumerator = EqDic.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                MountequipRef current = enumerator.Current;
                if (current != null)
                {
                    EquipmentRef equipmentRef = ConfigMng.Instance.GetEquipmentRef(current.itemID);
                    if (equipmentRef != null)
                    {
                        if (equipmentRef.boneEffectList.Count > 0)
                        {
                            for (int j = 0; j < equipmentRef.boneEffectList.Count; j++)
                            {
                                if (!boneEffectList.Contains(equipmentRef.boneEffectList[j]))
                                {
                                    boneEffectList.Add(equipmentRef.boneEffectList[j]);
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("找不到物品id为：" + current.itemID + "的物品数据，请检查物品配置表，策划：李华");
                    }
                }
            }
        }
        // Runs last so that propDic reflects the equipment list that was just processed.
        EqPropSet();
    }
    protected void EqPropSet()
    {
        // For each slot, the mount's current and next-level values for the tag of the equipment's
        // first property are looked up and scaled by the equipment value as a percentage, using
        // integer division. Example: equipment value 20, current 500 and next 700 give num 100 and
        // num2 140, so before is 600 and after is 840.
        propDic.Clear();
        for (int i = 0; i < serverData.eqQualityList.Count; i++)
        {
            int num = 0;
            int num2 = 0;
            ProperSinger val = new ProperSinger();
            MountequipRef eqRef = ConfigMng.Instance.GetMountEqRef(serverData.eqQualityList[i]);
            if (eqRef == null)
            {
                Debug.LogError("找不到id为：" + serverData.eqQualityList[i] + "的坐骑装备配置，策划：张明");
                continue;
            }
            MountRef refData = RefData;
            // Both the current row and the next-level row (configID + 1) must exist. At the last
            // config id, NextLvProp is null and propDic stays empty.
            if (refData != null && NextLvProp != null)
            {
                MountProp curProp = refData.propList.Find(delegate (MountProp temp)
                {
                    // Only the first entry of mountequipPropList decides the tag and the
                    // percentage; any later entries are ignored.
                    return temp.tag == eqRef.mountequipPropList[0].tag;
                });
                MountProp nextProp = NextLvProp.Find(delegate (MountProp temp)
                {
                    return temp.tag == eqRef.mountequipPropList[0].tag;
                });
                num = eqRef.mountequipPropList[0].value * curProp.value / 100;
                num2 = eqRef.mountequipPropList[0].value * nextProp.value / 100;
                val.tag = curProp.tag;
                val.before = curProp.value + num;
                val.after = nextProp.value + num2;
                // The first slot for a tag stores base plus bonus; later slots with that tag add
                // only their bonuses. Continuing the example, a second slot with value 10 adds 50
                // and 70, giving before 650 and after 910.
                if (!propDic.ContainsKey(val.tag))
                {
                    propDic.Add(val.tag, val);
                    continue;
                }
                propDic[val.tag].after = propDic[val.tag].after + num2;
                propDic[val.tag].before = propDic[val.tag].before + num;
            }
        }
    }
    protected MountRef RefData
    {
        get
        {
            // Reloads when nothing is cached or the cached row's mountId differs from configID.
            // Because a missing row leaves the cache null, every later access looks it up again
            // and logs again.
            if (refData == null || (refData != null && refData.mountId != serverData.configID))
            {
                refData = ConfigMng.Instance.GetMountRef(serverData.configID);
                if (refData == null)
                {
                    Debug.LogError("找不到id为：" + serverData.configID + "的坐骑数据，请检查坐骑配置表，策划：张明");
                }
            }
            return refData;
        }
    }
    protected MountIllusionRef IllusionRefData
    {
        get
        {
            // For change id 0 it does no lookup and returns the current cache; Update and
            // UpdateMountInfo clear that cache when they set id 0.
            if (illusionRefData == null || (illusionRefData != null && illusionRefData.id != serverData.curChangeId))
            {
                if (serverData.curChangeId != 0)
                {
                    illusionRefData = ConfigMng.Instance.GetMountIllusionRef(serverData.curChangeId);
                    if (illusionRefData == null)
                    {
                        Debug.LogError("找不到id为：" + serverData.curChangeId + "的坐骑幻化数据，请检查坐骑幻化配置表，策划：张明");
                    }
                }
            }
            return illusionRefData;
        }
    }
    /// <summary>
    /// 该坐骑的配置ID
    /// </summary>
    public int ConfigID
    {
        get
        {
            return serverData.configID;
        }
    }
    /// <summary>
    /// 该坐骑对应的道具ID
    /// </summary>
    public int ItemID
    {
        get
        {
            // Returns 0 when the mount's config row is missing.
            return (RefData == null) ? 0 : RefData.itemID;
        }
    }
    /// <summary>
    /// 幻化坐骑对应的道具id
    /// </summary>
    public int changeMountItemID
    {
        get
        {
            // Returns 0 when no illusion is active or its row is missing.
            return (IllusionRefData != null) ? IllusionRefData.illusionltem : 0;
        }
    }
    /// <summary>
    /// 获取所属者的servcerinstanceid
    /// </summary>
    public ulong OwnerID
    {
        get
        {
            // Returns 0 when the mount has no owner.
            return (ownerInfo == null) ? 0u : ownerInfo.ServerInstanceID;
        }
    }
    /// <summary>
    /// 获取当前幻化id
    /// </summary>
    public int CurChangeID
    {
        get
        {
            return serverData.curChangeId;
        }
    }
    /// <summary>
    /// 培养的类型
    /// </summary>
    public RecastType MoveRecastType
    {
        get
        {
            // The illusion's type wins over the base mount's. With neither row, the result is the
            // enum value 0.
            if (IllusionRefData == null)
            {
                return (RefData == null) ? 0 : RefData.recastType;
            }
            return IllusionRefData.recastType;
        }
    }
    /// <summary>
    /// 装备列表
    /// </summary>
    public Dictionary<MountEqPosition, MountequipRef> EqDic
    {
        // Returns the live dictionary. ProcessEquipment clears and refills this same instance, so
        // a held reference sees each rebuild.
        get
        {
            return eqDic;
        }
    }
    /// <summary>
    /// 获取坐骑皮肤列表
    /// </summary>
    public List<st.net.NetBase.r_skin> SkinChangeList
    {
        get
        {
            return serverData.skinChangeList;
        }
    }
    /// <summary>
    /// 坐骑是否骑上
    /// </summary>
    public bool IsRiding
    {
        get
        {
            return serverData.isRiding;
        }
    }
    /// <summary>
    /// 坐骑装备骨骼特效
    /// </summary>
    public List<BoneEffectRef> BoneEffectList
    {
        // Returns the live list, which ProcessEquipment clears and refills in place.
        get
        {
            return boneEffectList;
        }
    }
    /// <summary>
    /// 当前经验条进度
    /// </summary>
    public float CurExpProcess
    {
        get
        {
            // Divides current exp by the exp needed and caps the result at 1. For example, 150 exp
            // against 100 needed gives 1.5, which is capped to 1.
            return Mathf.Min(1f, serverData.baseValueDic[ActorBaseTag.Exp] / (float)CurLevelNeedExp);
        }
    }
    /// <summary>
    /// 当前经验
    /// </summary>
    public int curExp
    {
        get
        {
            return serverData.baseValueDic[ActorBaseTag.Exp];
        }
    }
    /// <summary>
    /// 当前等级升级所需经验
    /// </summary>
    public int CurLevelNeedExp
    {
        get
        {
            // Returns the config's explain value, or 0 without a config row.
            return (RefData == null) ? 0 : RefData.explain;
        }
    }
    /// <summary>
    /// 是否已经从服务器请求初始化
    /// </summary>
    public bool HasInitFromServer
    {
        get
        {
            return serverData.hasInit;
        }
    }
    /// <summary>
    /// 前面的点
    /// </summary>
    public Vector3 frontPoint
    {
        get
        {
            // Falls back to Vector3.zero without a config row; BehindPoint works the same way.
            return (RefData == null) ? Vector3.zero : RefData.frontPoint;
        }
    }
    /// <summary>
    /// 后面的点
    /// </summary>
    public Vector3 BehindPoint
    {
        get
        {
            return (RefData == null) ? Vector3.zero : RefData.behindPoint;
        }
    }
    /// <summary>
    /// 是否有特效
    /// </summary>
    public bool HaveEffect
    {
        get
        {
            // Only an illusion can have an effect; a base mount always reports false.
            return IllusionRefData != null && IllusionRefData.haveEffect;
        }
    }
    /// <summary>
    /// 获取该坐骑名字
    /// </summary>
    public string Name
    {
        get
        {
            // The illusion name takes precedence, then the mount name; with neither row the result
            // is an empty string.
            if (IllusionRefData != null)
            {
                return IllusionRefData.illusionName;
            }
            if (RefData != null)
            {
                return RefData.mountName;
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// 该坐骑描述
    /// </summary>
    public string Description
    {
        get
        {
            return (RefData == null) ? string.Empty : RefData.text;
        }
    }
    /// <summary>
    /// 该坐骑装备预览数据
    /// </summary>
    public EquipmentInfo PreviewItem
    {
        get
        {
            // Set only by the constructor that takes an owner; otherwise it is null.
            return previewItem;
        }
    }
    /// <summary>
    /// 该坐骑预览模式下的位置
    /// </summary>
    public Vector3 PreviewPos
    {
        get
        {
            // The illusion's preview offset is used when an illusion is active, otherwise the
            // mount's, otherwise zero; PreviewRot follows the same order.
            if (IllusionRefData != null)
            {
                return IllusionRefData.previewPscale;
            }
            return (RefData == null) ? Vector3.zero : RefData.previewPscale;
        }
    }
    /// <summary>
    /// 预览模式下的角度
    /// </summary>
    public Vector3 PreviewRot
    {
        get
        {
            if (IllusionRefData != null)
            {
                return IllusionRefData.previewRscale;
            }
            return (RefData == null) ? Vector3.zero : RefData.previewRscale;
        }
    }
    /// <summary>
    /// 坐骑当前进阶,操作的是坐骑的id
    /// </summary>
    public int Level
    {
        get
        {
            // Reads the Level base value, which the ID case of UpdateMountInfo keeps equal to the
            // config id.
            return serverData.baseValueDic[ActorBaseTag.Level];
        }
    }
    /// <summary>
    /// 坐骑名字高度补偿
    /// </summary>
    public float NameHightDiff
    {
        get
        {
            // Negative config offsets are clamped to 0.
            return (RefData == null) ? 0f : Mathf.Max(0f, RefData.addNameHigh);
        }
    }
    /// <summary>
    /// 获取该坐骑的表现对应资源ID
    /// </summary>
    public string AssetName
    {
        get
        {
            // The getter recomputes from config on every read and overwrites the field, so a value
            // set through the setter lasts only until the next get.
            if (IllusionRefData != null)
            {
                assetName = IllusionRefData.mountModel;
                return assetName;
            }
            assetName = RefData.mountModel;
            return assetName;
        }
        set
        {
            assetName = value;
        }
    }
    /// <summary>
    /// 坐骑的表现地址(Res...)
    /// </summary>
    public string AssetURL
    {
        get
        {
            if (IllusionRefData != null)
            {
                // Resolves the model name to a path under the persistent data path; it is empty
                // when neither the illusion row nor the mount row exists.
                return AssetMng.GetPathWithExtension(IllusionRefData.mountModel, AssetPathType.PersistentDataPath);
            }
            return (RefData != null) ? AssetMng.GetPathWithExtension(RefData.mountModel, AssetPathType.PersistentDataPath) : string.Empty;
        }
    }
    public bool IsMoving
    {
        get
        {
            return isMoving;
        }
        set
        {
            // Plain storage; changing it raises no event.
            if (isMoving != value)
            {
                isMoving = value;
            }
        }
    }
    /// <summary>
    /// 坐骑的最大等级
    /// </summary>
    public int MaxLevel
    {
        get
        {
            // A fixed cap of 100 whenever a config row exists, and 0 otherwise.
            return (RefData == null) ? 0 : 100;
        }
    }
    /// <summary>
    /// 能否培养
    /// </summary>
    public bool CanLevelUp
    {
        get
        {
            if (RefData == null)
            {
                return false;
            }
            // Needs at least one feed item in the inventory and an owner, and the mount's level
            // must be below both the owner's level and MaxLevel. Example: level 40, owner 45, 3
            // feed items gives true; level 45 with owner 45 gives false.
            if (GameCenter.inventoryMng.GetNumberByType(FeedID) > 0 && ownerInfo != null)
            {
                return serverData.baseValueDic[ActorBaseTag.Level] < ownerInfo.Level && serverData.baseValueDic[ActorBaseTag.Level] < MaxLevel;
            }
            return false;
        }
    }
    /// <summary>
    /// 能否升阶坐骑的装备
    /// </summary>
    public bool CanUpEq
    {
        get
        {
            // True as soon as any equipped slot has enough upgrade material and a quality below
            // the equipment table's size divided by six. Example: 60 table rows give a cap of 10,
            // so a slot at quality 9 with enough material returns true.
            int num = 0;
            using (Dictionary<MountEqPosition, MountequipRef>.ValueCollection.Enumerator enumerator = EqDic.Values.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    MountequipRef current = enumerator.Current;
                    int numberByType = GameCenter.inventoryMng.GetNumberByType(current.upGradeMaterial);
                    int count = ConfigMng.Instance.GetMountEqRefTable().Count;
                    if (numberByType >= current.number && count / 6 > current.quality)
                    {
                        num++;
                        break;
                    }
                }
            }
            return num != 0;
        }
    }
    /// <summary>
    /// 坐骑属性值及其下一级属性值字典
    /// </summary>
    public Dictionary<ActorPropertyTag, ProperSinger> PropDic
    {
        get
        {
            return propDic;
        }
    }
    /// <summary>
    /// 下一进阶属性表
    /// </summary>
    public List<MountProp> NextLvProp
    {
        get
        {
            // The next advancement is the config row for configID + 1. It returns null when that
            // row does not exist.
            MountRef mountRef = ConfigMng.Instance.GetMountRef(serverData.configID + 1);
            return (mountRef == null) ? null : mountRef.propList;
        }
    }
    /// <summary>
    /// 坐骑战斗力
    /// </summary>
    public int FightValue
    {
        get
        {
            return serverData.fightValue;
        }
    }
    /// <summary>
    /// 喂养坐骑的道具
    /// </summary>
    public int FeedID
    {
        get
        {
            // Returns 0 without a config row, and CanLevelUp then counts inventory items of type
            // 0.
            return (RefData == null) ? 0 : RefData.feedID;
        }
    }
    /// <summary>
    /// 跨服坐骑ID
    /// </summary>
    public int OpcMountID
    {
        get
        {
            // The cross-server getters return only what UpdateOpcMount last stored.
            return serverData.opcMountID;
        }
    }
    /// <summary>
    /// 跨服幻化ID
    /// </summary>
    public List<st.net.NetBase.illusion_list> OpcSkinChangeList
    {
        get
        {
            return serverData.opcSkinChangeList;
        }
    }
    /// <summary>
    /// 坐骑穿戴装备
    /// </summary>
    public List<st.net.NetBase.mount_equip_list> OpcMountEquioList
    {
        get
        {
            return serverData.opcMountEquioList;
        }
    }

}
