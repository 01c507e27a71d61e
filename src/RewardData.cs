/*
 * Turns config rows and server progress into reward entries. CommonRewardInfoBase and its
 * seven-day, level and online subclasses copy the threshold, drop id and text from a config row.
 * They expand the drop id into preview items for the player's profession, then recompute a
 * RewardState each time server progress arrives and report changes to GameCenter.commonRewardMng.
 * The hero awake, equip and GS classes repeat the same drop expansion but take their state as a
 * raw integer from the server. PasswordRedBagInfo wraps one server red-bag record. Each
 * constructor sets its config row before the profession, because the drop lookup reads the drop id
 * from that row.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using st.net.NetBase;

/// <summary>
/// 刷新数据基类
/// </summary>
public class CommonRewardInfoBase
{       

    /// <summary>
    /// Filled from config only by OnlineRewardInfo and passed to JugeAdvanceRewardIsGot; the other
    /// subclasses leave it 0.
    /// </summary>
    public int id;

    /// <summary>
    /// 奖励系统类型  对应英雄突破，崇光等等
    /// </summary>
    public RewardSystemType rewardSystemType;

    /// <summary>
    /// 领取条件
    /// </summary>
    public int needValue;

    /// <summary>
    /// 当前进度
    /// </summary>
    public int curValue;

    /// <summary>
    /// 随机掉落
    /// </summary>
    public int rewardID;

    /// <summary>
    /// 奖励描述
    /// </summary>
    public string rewardDes;

    /// <summary>
    /// 执行过逻辑之后的奖励内容
    /// </summary>
    public List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

    /// <summary>
    /// 奖励状态数据
    /// </summary>
    public RewardState rewardState = RewardState.CannotGet;

    /// <summary>
    /// Assigning a profession looks up rewardID in the drop table and keeps the entries whose first
    /// required profession equals it or is 0; entries with an empty profession list are dropped.
    /// For profession 2 and entries needing [2], [0], [3] and [], only the first two become preview
    /// items.
    /// </summary>
    public int PlayerProf {

        set
        {
            int prof = value;
            List<DropContentRef> itemList = ConfigMng.Instance.GetDropItemListByDropId(rewardID);
            List<DropContentRef> dropList = null;
            if (itemList!=null){
                dropList = itemList.FindAll(temp => (temp.profNeededList.Count > 0) && (temp.profNeededList[0] == prof
                    || temp.profNeededList[0] == 0));
            }
            else {
                // A missing drop id is only logged; dropList stays null and rewardList is left as
                // it was.
                Debug.LogError("掉落表中找不到：" + rewardID + " 的掉落id配置。");
            }

           
            if (dropList != null)
            {
                for (int i = 0; i < dropList.Count; i++)
                {
                    int itemID = dropList[i].rewardItemId;
                    int itemCount = dropList[i].rewardNum;
                    // Items are appended and the list is never cleared, so assigning PlayerProf
                    // twice lists every kept item twice.
                    rewardList.Add(new EquipmentInfo(itemID, itemCount, EquipmentBelongTo.PREVIEW));
                }
            }
        }
    }

    public string RewardDes
    {
        get
        {
            return rewardDes;
        }
    }

    /// <summary>
    /// 更新进度
    /// </summary>
    /// <param name="_value"></param>
    public void UpdataServerDataValue(int _value)
    {
        // Progress is stored first so UpdataServerDataAfterGoted can re-run this check with the
        // same value.
        curValue = _value;
        // At or above the threshold a claimed reward stays IsGoted. Otherwise online rewards ask
        // the manager whether the advance reward was taken, and other types become CanGet. With
        // needValue 5 and value 5 on a level reward, the state becomes CanGet.
        if (_value >= needValue)
        {
            if (rewardState != RewardState.IsGoted)
            {
                if (rewardSystemType == RewardSystemType.OnlineReward)
                {
                    if (GameCenter.commonRewardMng.JugeAdvanceRewardIsGot(id))
                    {
                        rewardState = RewardState.IsGoted;
                    }
                    else
                    {
                        rewardState = RewardState.CanGetAdvanceReward;
                    }
                }
                else
                {
                    rewardState = RewardState.CanGet;
                }
            }
        }
        // Below the threshold the state is reset whatever it was, including IsGoted: value 3
        // against needValue 5 gives CannotGet, or CannotGetAdvanceReward for online rewards.
        if (_value < needValue)
        {
            if (rewardSystemType == RewardSystemType.OnlineReward)
                rewardState = RewardState.CannotGetAdvanceReward;
            else
            {
                rewardState = RewardState.CannotGet;
            }
        }

        // Only CanGet adds 1 to the manager's count for this system type, and each call that ends
        // in CanGet adds it again; online rewards never reach CanGet here.
        if (rewardState == RewardState.CanGet)
        {
            GameCenter.commonRewardMng.UpdateRewardState(rewardSystemType, 1);
        }
    }

    /// <summary>
    /// 领取奖励之后的状态修改
    /// </summary>
    public void UpdataServerData()
    {
        rewardState = RewardState.IsGoted;
    }

    /// <summary>
    /// Marks the reward claimed and re-checks it with the stored progress. If progress still meets
    /// needValue the state stays IsGoted and the manager's count drops by 1; if progress fell
    /// short, the state is reset to a cannot-get state and no -1 is sent.
    /// </summary>
    public void UpdataServerDataAfterGoted()
    {
        UpdataServerData();
        UpdataServerDataValue(curValue);
        if (rewardState == RewardState.IsGoted)
            GameCenter.commonRewardMng.UpdateRewardState(rewardSystemType, -1);
    }
}

public class SevenDaysRewardInfo : CommonRewardInfoBase
{
    /// <summary>
    /// RefData must come before PlayerProf, because the profession setter reads rewardID, which
    /// RefData fills; in the reverse order the lookup would use drop id 0.
    /// </summary>
    public SevenDaysRewardInfo(DailyRewardRef _refData, int _playerProf)
    {
        RefData = _refData;
        rewardSystemType = RewardSystemType.SevenDaysReward;
        PlayerProf = _playerProf;
    }
    protected string daysTips;
    protected string icon;
    protected SevenLoginReward pic;

    public string DaysTips
    {
        get
        {
            return daysTips;
        }
    }

    public string Icon
    {
        get
        {
            return icon;
        }
    }

    public SevenLoginReward Pic
    {
        get { return pic; }
    }
    
    /// <summary>
    /// A null row leaves needValue and rewardID at 0 and the strings empty, so Days is 0 and any
    /// progress of 0 or more meets the threshold.
    /// </summary>
    protected DailyRewardRef RefData
    {
        set
        {
            DailyRewardRef _refData=value;
            needValue = _refData == null ? 0 : _refData.day;
            rewardID = _refData == null ? 0 : _refData.dropContentId;
            rewardDes = _refData == null ? string.Empty : _refData.des;
            daysTips = _refData == null ? string.Empty : _refData.daysTips;
            icon = _refData == null ? string.Empty : _refData.icon;
            // The config integer is cast straight to SevenLoginReward; a null row falls back to
            // oneday.
            pic = _refData == null ? SevenLoginReward.oneday : (SevenLoginReward)_refData.pic;
        }
    }

    /// <summary>
    /// 领取所需的天数
    /// </summary>
    public int Days
    {
        get
        {
            return needValue;
        }
    }
}

public class PlayerLevelRewardInfo : CommonRewardInfoBase
{
    public PlayerLevelRewardInfo(LevelRewardRef _refData, int _playerProf)
    {
        RefData = _refData;
        rewardSystemType = RewardSystemType.PlayerLevelReward;
        PlayerProf = _playerProf;
    }

    protected LevelRewardRef RefData
    {
        set
        {
            LevelRewardRef _refData=value;
            // The level goes into needValue, so Level and the shared progress check both read the
            // same threshold.
            needValue = _refData == null ? 0 : _refData.level;
            rewardID = _refData == null ? 0 : _refData.dropContentId;
            rewardDes = _refData == null ? string.Empty : _refData.des;
        }
    }

    /// <summary>
    /// 领取所需的等级
    /// </summary>
    public int Level
    {
        get
        {
            return needValue;
        }
    }
}

public class OnlineRewardInfo : CommonRewardInfoBase
{
    public OnlineRewardInfo(OnlineRewardRef _refData, int _playerProf)
    {
        RefData = _refData;
        rewardSystemType = RewardSystemType.OnlineReward;
        PlayerProf = _playerProf;
    }

    protected OnlineRewardRef RefData
    {
        set
        {
            OnlineRewardRef _refData = value;
            // The online time becomes needValue, and boxId is the drop id that PlayerProf looks
            // up.
            needValue = _refData == null ? 0 : _refData.time;
            rewardID = _refData == null ? 0 : _refData.boxId;
            rewardDes = _refData == null ? string.Empty : _refData.des;
            // Only this subclass sets id, which UpdataServerDataValue passes to
            // JugeAdvanceRewardIsGot for online rewards.
            id = _refData == null ? 0 : _refData.id;
        }
    }

    /// <summary>
    /// 领取所需的在线时间
    /// </summary>
    public int Time
    {
        get
        {
            return needValue;
        }
    }
}

/// <summary>
/// The config row supplies id, text and drop id, the drop expansion matches CommonRewardInfoBase,
/// and the state changes only through UpdataRewardState.
/// </summary>
public class HeroAwakeRewardInfo
{
    protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
    protected int id;
    protected HeroStarRewardRef refData;
    protected int serverID;
    protected RewardState heroRewardState = RewardState.CannotGet;

    public HeroAwakeRewardInfo(HeroStarRewardRef _refData, int _playerProf)
    {
        refData = _refData;
        PlayerProf = _playerProf;
       
    }

    public int PlayerProf
    {

        set
        {
            int prof = value;
            List<DropContentRef> itemList = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
            List<DropContentRef> dropList = null;
            if (itemList!=null){
                dropList = itemList.FindAll(temp => (temp.profNeededList.Count > 0) && (temp.profNeededList[0] == prof
                    || temp.profNeededList[0] == 0));
            }
            else {
                Debug.LogError("掉落表中找不到：" + RewardID + " 的掉落id配置。");
            }

           
            if (dropList != null)
            {
                for (int i = 0; i < dropList.Count; i++)
                {
                    int itemID = dropList[i].rewardItemId;
                    int itemCount = dropList[i].rewardNum;
                    rewardList.Add(new EquipmentInfo(itemID, itemCount, EquipmentBelongTo.PREVIEW));
                }
            }
        }
    }

    /// <summary>
    /// The getter reads the config row, not the id field, so ID stays the row's id whatever
    /// UpdataRewardState stores.
    /// </summary>
    protected int iD { get { return refData == null ? 0 : refData.id; } set { id = value; } }
    protected HeroStarRewardRef RefData { get { return refData; } }
    public int ID { get { return iD; } }
    public string Des { get { return refData == null ? string.Empty : refData.des; } }
    protected int RewardID { get { return refData == null ? 0 : refData.reward; } }
    public List<EquipmentInfo> RewardList { get { return rewardList; } }
    /// <summary>
    /// Stores the server id and casts the integer straight to RewardState, so the server's numbers
    /// must match the enum's values.
    /// </summary>
    public void UpdataRewardState(int _id, int _cumulativeNum)
    {
        id = _id;
        heroRewardState = (RewardState)_cumulativeNum;
    }

    public int ServerID { get { return serverID; } }
    public RewardState RewardState { get { return heroRewardState; } }
}

/// <summary>
/// Same layout as HeroAwakeRewardInfo, plus PreID and NextID read from the config row, both 0 when
/// there is no row.
/// </summary>
public class EquipImpRewardInfo
{
    protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
    protected int id;
    protected EquipImpRewardRef refData;
    protected int serverID;
    protected RewardState equipRwardState = RewardState.CannotGet;

    public EquipImpRewardInfo(EquipImpRewardRef _refData, int _playerProf)
    {
        refData = _refData;
        PlayerProf = _playerProf;

    }

    public int PlayerProf
    {

        set
        {
            int prof = value;
            List<DropContentRef> itemList = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
            List<DropContentRef> dropList = null;


            if (itemList!=null){
                dropList = itemList.FindAll(temp => (temp.profNeededList.Count > 0) && (temp.profNeededList[0] == prof
                    || temp.profNeededList[0] == 0));
            }
            else {
                Debug.LogError("掉落表中找不到：" + RewardID + " 的掉落id配置。");
            }
           
            if (dropList != null)
            {
                for (int i = 0; i < dropList.Count; i++)
                {
                    int itemID = dropList[i].rewardItemId;
                    int itemCount = dropList[i].rewardNum;
                    rewardList.Add(new EquipmentInfo(itemID, itemCount, EquipmentBelongTo.PREVIEW));
                }
            }
        }
    }

    protected int iD { get { return refData == null ? 0 : refData.id; } set { id = value; } }
    protected EquipImpRewardRef RefData { get { return refData; } }
    public int ID { get { return iD; } }
    public int PreID { get { return refData == null ? 0 : refData.preId; } }
    public int NextID { get { return refData == null ? 0 : refData.nextId; } }
    public string Des { get { return refData == null ? string.Empty : refData.des; } }
    protected int RewardID { get { return refData == null ? 0 : refData.reward; } }
    public List<EquipmentInfo> RewardList { get { return rewardList; } }
    public void UpdataRewardState(int _id, int _cumulativeNum)
    {
        id = _id;
        equipRwardState = (RewardState)_cumulativeNum;
    }
    public RewardState RewardState { get { return equipRwardState; } }
}
/// <summary>
/// Same pattern again, with the required GS value read from the config row.
/// </summary>
public class GSRewardInfo
{
    protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
    protected GSRewardRef refData;
    protected int id;
    protected int serverID;
    protected RewardState gsRwardState = RewardState.CannotGet;

    public GSRewardInfo(GSRewardRef _refData, int _playerProf)
    {
        refData = _refData;
        PlayerProf = _playerProf;
    }

    public int PlayerProf
    {

        set
        {
            int prof = value;
            List<DropContentRef> itemList = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
            List<DropContentRef> dropList = null;
            if (itemList!=null){
                dropList = itemList.FindAll(temp => (temp.profNeededList.Count > 0) && (temp.profNeededList[0] == prof
                    || temp.profNeededList[0] == 0));
            }
            else {
                Debug.LogError("掉落表中找不到：" + RewardID + " 的掉落id配置。");
            }

           
            if (dropList != null)
            {
                for (int i = 0; i < dropList.Count; i++)
                {
                    int itemID = dropList[i].rewardItemId;
                    int itemCount = dropList[i].rewardNum;
                    rewardList.Add(new EquipmentInfo(itemID, itemCount, EquipmentBelongTo.PREVIEW));
                }
            }
        }
    }

    protected GSRewardRef RefData { get { return refData; } }
    protected int iD { get { return refData == null ? 0 : refData.id; } set { id = value; } }
    public int ID { get { return iD; } }
    public int GS { get { return refData == null ? 0 : refData.gs; } }
    public string Des { get { return refData == null ? string.Empty : refData.des; } }
    protected int RewardID { get { return refData == null ? 0 : refData.reward; } }
    public List<EquipmentInfo> RewardList { get { return rewardList; } }
    public void UpdataRewardState(int _id, int _cumulativeNum)
    {
        // Writes through the iD setter into the id field; ID still reads from refData.
        iD = _id;
        gsRwardState = (RewardState)_cumulativeNum;
    }
    public RewardState RewardState { get { return gsRwardState; } }
}

public class ChargeRewardInfo
{

}
/// <summary>
/// Wraps one server red-bag record; the Update methods change its state in place, and the flags and
/// RestTime read from it.
/// </summary>
public class PasswordRedBagInfo
{
    protected pwd_red_list serverData;
    public PasswordRedBagInfo(pwd_red_list _serverData)
    {
        serverData = _serverData;
    }
    public void UpdateHas(pt_rev_red_response_d25a _data)
    {
        // Sets the raw state to 2, which State casts to PasswordRedBagState.
        serverData.state = 2;
    }
    public void UpdateNotRed(pt_rev_red_response_d25a _data)
    {
        // Sets the raw state to 0.
        serverData.state = 0;

    }

    public ulong ID { get { return serverData.uid; } }
    public string PlayerName { get { return serverData.give_name; } }
    public string Password { get { return serverData.pwd_context; } }
    public PasswordRedBagState State { get { return (PasswordRedBagState)serverData.state; } }
    /// <summary>
    /// Each flag compares State with one enum member, so at most one of the three is true.
    /// </summary>
    public bool CanGot { get { bool can = false; can = State == PasswordRedBagState.CanGot; return can; } }
    public bool IsGot { get { bool isGot = false; isGot = State == PasswordRedBagState.HasGet; return isGot; } }
    public bool NoGet { get { bool noget = false; noget = State == PasswordRedBagState.NoGet; return noget; } }
    public int RedCreatTime { get { return (int)serverData.time; } }
    /// <summary>
    /// 86400 / 8 is 10800; with RedCreatTime 1000 and CurTime 4000 the result is 7800, and it goes
    /// negative once more than 10800 has elapsed.
    /// </summary>
    public int RestTime { get { return (86400 / 8) - (GameCenter.mainPlayerMng.CurTime - RedCreatTime); } }
}
