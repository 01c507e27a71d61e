/*
 * Keeps client-side copies of store data pushed by the server and sends the store's requests back.
 * Regular store packets become MallMngData objects, stored in MallDic by store id, and
 * OnRefreshMallEvent then receives that id. Adventure store packets rebuild AdventureMallDic
 * (keyed by item type) and AdventureMallList together, then raise OnAdventureStoreUpdate.
 * AdventureStoreInfo takes its prices from config. CreateNew returns a ready instance: Init
 * registers both handlers and immediately asks the server for adventure store data.
 */
using System.Collections.Generic;

/// <summary>
/// Holds one store's state as built from a store info packet; the public fields are filled directly
/// by the packet constructor.
/// </summary>
public class MallMngData : ActorData
{
    public int mallID;
    public int autoFreshTimes;
    public int freshTimes;
    public Dictionary<int, st.net.NetBase.store_cell_info> mallCellDic;
    public Dictionary<int, st.net.NetBase.store_cell_info> mallAdvDic;

    public MallMngData()
    {
        mallCellDic = new Dictionary<int, st.net.NetBase.store_cell_info>();
        mallAdvDic = new Dictionary<int, st.net.NetBase.store_cell_info>();
    }

    /// <summary>
    /// Cell dictionaries are keyed by position in the packet lists, not by any id carried in the
    /// cells. A cell_list of three entries yields keys 0, 1 and 2, and show_cell_list is indexed
    /// the same way on its own.
    /// </summary>
    public MallMngData(pt_store_info_d033 _info)
    {
        mallCellDic = new Dictionary<int, st.net.NetBase.store_cell_info>();
        mallAdvDic = new Dictionary<int, st.net.NetBase.store_cell_info>();
        mallID = (int)_info.store_id;
        autoFreshTimes = (int)_info.auto_fresh_time;
        freshTimes = (int)_info.fresh_times;
        for (int i = 0; i < _info.cell_list.Count; i++)
        {
            mallCellDic[i] = _info.cell_list[i];
        }

        for (int j = 0; j < _info.show_cell_list.Count; j++)
        {
            mallAdvDic[j] = _info.show_cell_list[j];
        }
    }
}

/// <summary>
/// Wraps one adventure store entry from the server. Item id and count come from the packet, and the
/// prices come from the config row matched by item type.
/// </summary>
public class AdventureStoreInfo
{
    protected st.net.NetBase.mystery_store_item_list serverData;

    protected AdventureStoreRef refData;

    public AdventureStoreInfo(st.net.NetBase.mystery_store_item_list _serverData)
    {
        serverData = _serverData;
    }

    /// <summary>
    /// While refData is null, the config row is looked up by item type through ConfigMng on every
    /// read. When no row exists it logs an error and returns null; CostNum and NewCostNum read
    /// their values from whatever this returns.
    /// </summary>
    protected AdventureStoreRef RefDate
    {
        get
        {
            if (refData == null)
            {
                if (ConfigMng.Instance.GetAdventureStoreRef((int)serverData.item_type) == null)
                {
	                UnityEngine.Debug.LogError("奇遇商店表有问题");
	                return null;
                }
                else
	                return ConfigMng.Instance.GetAdventureStoreRef((int)serverData.item_type);
                
            }
            else
            {
                return refData;
            }
        }
    }

    public int ItemId
    {
        get { return (int)serverData.item_type; }
    }

    public int ItemNum
    {
        get { return (int)serverData.item_num; }
    }

    public int CostNum
    {
        get { return RefDate.costnum; }
    }

    public int NewCostNum
    {
        get { return RefDate.newcostnum; }
    }
}

/// <summary>
/// 货币商店
/// </summary>
public class MallMng
{
    protected FDictionary mallDic;

    public FDictionary MallDic
    {
        get { return mallDic; }
    }

    /// <summary>
    /// Returns null when no store with that id has arrived yet, and also when the stored value is
    /// not a MallMngData.
    /// </summary>
    public MallMngData GetMallDicByMallId(int _id)
    {
        if (mallDic.ContainsKey(_id))
        {
            return mallDic[_id] as MallMngData;
        }
        else
        {
            return null;
        }
    }

    public System.Action<int> OnRefreshMallEvent;

    /// <summary>
    /// Converts seconds since the Unix epoch into a local short time string. The epoch is first
    /// shifted to local time, then each second adds 10,000,000 ticks. For example, 3600 yields the
    /// local epoch plus one hour, formatted by the current culture.
    /// </summary>
    public string ToDateTime(int _time)
    {
        System.DateTime currentTime = new System.DateTime();
        currentTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        long lTime = currentTime.Ticks + (long) _time*10000000;
        System.DateTime toNow = new System.DateTime(lTime);
        return toNow.ToShortTimeString().ToString();
    }

    /// <summary>
    /// When the main player manager already holds an instance, that instance is reused: its
    /// handlers are unregistered before Init registers them again. Store data already in its
    /// dictionaries is kept across this reuse.
    /// </summary>
    public static MallMng CreateNew(MainPlayerMng _main)
    {
        if (_main.mallMng == null)
        {
            MallMng mm = new MallMng();
            mm.Init();
            return mm;
        }
        else
        {
            _main.mallMng.UnRegist();
            _main.mallMng.Init();
            return _main.mallMng;
        }
    }

    public MallMng()
    {
        mallDic = new FDictionary();
        adventureMallDic = new FDictionary();
        adventureMallList = new List<AdventureStoreInfo>();
    }

    /// <summary>
    /// Resets the refresh count and registers both packet handlers before requesting adventure
    /// store data, so the reply finds its handler in place.
    /// </summary>
    private void Init()
    {
        FreshTimes = 0;
        MsgHander.Regist((int) PT_TYPE.PT_STORE_INFO, S2C_GetMallList);
        MsgHander.Regist((int)PT_TYPE.PT_MYSTERY_STORE_DATA_INFO, S2C_GetMysteryStoreData);
        C2S_AskRefAdventureMall();
    }

    private void UnRegist()
    {
        MsgHander.UnRegist((int) PT_TYPE.PT_STORE_INFO, S2C_GetMallList);
        MsgHander.UnRegist((int)PT_TYPE.PT_MYSTERY_STORE_DATA_INFO, S2C_GetMysteryStoreData);
        FreshTimes = 0;
    }

    /// <summary>
    /// Packets of another type are ignored. A store whose id is already present is replaced whole,
    /// and listeners receive the store id only after the dictionary is updated.
    /// </summary>
    protected void S2C_GetMallList(st.net.NetBase.Pt _pt)
    {
        pt_store_info_d033 pt = _pt as pt_store_info_d033;
        if (pt != null)
        {
            MallMngData mmd = new MallMngData(pt);
            if (mallDic.ContainsKey(mmd.mallID))
            {
                mallDic[mmd.mallID] = mmd;
            }
            else
            {
                mallDic.Add(mmd.mallID, mmd);
            }
            if (OnRefreshMallEvent != null)
            {
                OnRefreshMallEvent(mmd.mallID);
            }
        }
    }

    /// <summary>
    /// 刷新商店 0:手动刷新 1:自动刷新（30分钟）2:点击刷新，3、打开商店请求
    /// </summary>
    public void C2S_AskRefresh(int _action, int id)
    {
        // The store id travels in the data field, widened to ulong.
        NetMsgMng.SendMsg(new pt_action_int_d003 { action = _action, data = (ulong)id });
    }

    /// <summary>
    /// 购买道具 _mallId:商店id 1:普通商店,2:穿越商店
    /// </summary>
    public void C2S_BuyItem(int _mallId, int cellsId, int num)
    {
        // Each purchase gets a fresh sequence id from NetMsgMng; the ids and count are cast to
        // uint, so negative values wrap around.
        NetMsgMng.SendMsg(new pt_store_buy_d034()
        {
            cell_id = (uint)cellsId,
            store_id = (uint)_mallId,
            buy_num = (uint)num,
            seq = NetMsgMng.CreateNewSerializeID()
        });
    }

    /// <summary>
    /// Shared by both store kinds: Init and UnRegist reset it to zero, and the adventure store
    /// handler overwrites it with the store finish time from the server.
    /// </summary>
    protected int freshTimes;

    /// <summary>
    /// 刷新次数
    /// </summary>
    public int FreshTimes
    {
        get { return freshTimes; }
        set { freshTimes = value; }
    }
    
    /// <summary>
    /// Keyed by item type; adventureMallList holds the same objects in server order.
    /// </summary>
    protected FDictionary adventureMallDic;

    public FDictionary AdventureMallDic
    {
        get { return adventureMallDic; }
    }
    
    protected List<AdventureStoreInfo> adventureMallList;

    public List<AdventureStoreInfo> AdventureMallList
    {
        get { return adventureMallList; }
    }

    public System.Action OnAdventureStoreUpdate;

    /// <summary>
    /// 刷新奇遇商店
    /// </summary>
    private void S2C_GetMysteryStoreData(st.net.NetBase.Pt _pt)
    {
        // Both collections are cleared before rebuilding. When item types repeat, only the first
        // entry is kept, in the dictionary and the list alike. The update event fires even when
        // the packet's list is empty.
        pt_mystery_store_data_d413 pt = _pt as pt_mystery_store_data_d413;
        if (pt != null)
        {
            FreshTimes = (int)pt.mystery_store_finish_time;
            adventureMallDic.Clear();
            adventureMallList.Clear();
            if (pt.mystery_store_item_list.Count > 0)
            {
                for (int i = 0; i < pt.mystery_store_item_list.Count; i++)
                {
                    st.net.NetBase.mystery_store_item_list info = pt.mystery_store_item_list[i];
                    if (!adventureMallDic.ContainsKey((int)info.item_type))
                    {
                        adventureMallDic[(int) info.item_type] = new AdventureStoreInfo(info);
                        adventureMallList.Add(adventureMallDic[(int)info.item_type] as AdventureStoreInfo);
                    }
                }
            }

            if (OnAdventureStoreUpdate!=null)
            {
                OnAdventureStoreUpdate();
            }
        }
    }
    
    /// <summary>
    /// 奇遇商店打开主界面
    /// </summary>
    public void C2S_AskRefAdventureMall()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1336 });
    }
    
    /// <summary>
    /// 奇遇商店关闭主界面
    /// </summary>
    public void C2S_AskCloseAdventureMall()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = 1337 });
    }

    /// <summary>
    /// 购买奇遇商店道具
    /// </summary>
    public void C2S_BuyAdventureMallItem(List<st.net.NetBase.mystery_store_item_list> list)
    {
        // Sends the whole selection in one message with a new sequence id.
        NetMsgMng.SendMsg(new pt_mystery_store_buy_d414 { buy_item_info = list, seq = NetMsgMng.CreateNewSerializeID() });
    }
}
