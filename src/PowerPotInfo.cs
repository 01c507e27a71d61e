/*
 * Builds a per-equipment-slot list of furnace entries for the main player's profession from the
 * furnace config table, then applies server-sent levels to them. PowePotUIInfo wraps one config
 * row and derives open state, costs, held material counts and attribute text from that row and the
 * level-step table. The PowerPotInfo constructor fills both dictionaries once, so the player's
 * profession must already be set on MainPlayerInfo. Server data arrives through
 * GetPowerPotListSerData, which resolves each id to its slot entry and marks that entry open. The
 * computed properties query GameCenter and ConfigMng on every read.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Holds the furnace data for one main-player manager; PowerFurnDic groups entries by equipment
/// slot, and powerFurnAlongIDDic indexes entries by config id and is used only to look up an id's
/// slot and furn number.
/// </summary>
public class PowerPotInfo
{
    #region 成员
    // 装备栏位对应熔炉引用数据
    public Dictionary<EquipSlot, List<PowePotUIInfo>> PowerFurnDic = new Dictionary<EquipSlot, List<PowePotUIInfo>>();
    // 编号对应熔炉数据数据
    protected Dictionary<int, PowePotUIInfo> powerFurnAlongIDDic = new Dictionary<int, PowePotUIInfo>();
    // 玩家管理器
    protected MainPlayerMng mainPlayerMng;
    // 熔炉等级  需要服务器同步
    protected int level = 9;

    #endregion

    #region 构造函数
    // 构造函数
    public PowerPotInfo(MainPlayerMng _mng)
    {
        // The manager is stored before the table is built because the build filters rows by
        // mainPlayerMng.MainPlayerInfo.Prof.
        mainPlayerMng = _mng;
        // 初始化熔炉引用数据表
        InitPowerFurnRefTable();
    } 
    #endregion

    #region 公有函数
    /// <summary>
    /// 初始化熔炉引用数据表
    /// </summary>
    protected void InitPowerFurnRefTable()
    {
        // 获得熔炉引用数据表
        FDictionary table = ConfigMng.Instance.GetPowerFurnRefTable();
        // A null table leaves both dictionaries empty, so later server updates only log errors.
        if (table != null)
        {
            // 遍历表格
            foreach (var item in table.Values)
            {
                // Rows whose req_prof differs from the player's profession are skipped, so each
                // slot list holds only this profession's furnaces.
                PowerFurnRef powerFurnRef = item as PowerFurnRef;
                // 只加入与该职业关联的表格数据
                if (powerFurnRef != null && powerFurnRef.req_prof == mainPlayerMng.MainPlayerInfo.Prof)
                {
                    // 判断字典是否已经存在该装备的键
                    if (PowerFurnDic.ContainsKey(powerFurnRef.equipment))
                    {
                        // 加进列表
                        PowerFurnDic[powerFurnRef.equipment].Add(new PowePotUIInfo(powerFurnRef));
                    }
                    else
                    {
                        // 创建新列表
                        List<PowePotUIInfo> pwList = new List<PowePotUIInfo>();
                        pwList.Add(new PowePotUIInfo(powerFurnRef));
                        // 创建新键值对
                        PowerFurnDic.Add(powerFurnRef.equipment, pwList);
                    }
                    // 编号对应熔炉数据
                    if (!powerFurnAlongIDDic.ContainsKey(powerFurnRef.id))
                    {
                        // The id dictionary gets its own PowePotUIInfo instance, separate from the
                        // one in the slot list, so server levels written through the slot list
                        // never reach it; a duplicate id keeps its first row.
                        powerFurnAlongIDDic.Add(powerFurnRef.id, new PowePotUIInfo(powerFurnRef));
                    }
                }
            }
            // Sorting runs once after all rows are added; SetPowerPotListSerData relies on each
            // slot list being ordered by furn so that index furn - 1 finds the entry.
            SortPowerFurnDic();
        }
    }

    protected void SortPowerFurnDic()
    {
        foreach (var item in PowerFurnDic.Values)
        {
            // 升序
            item.Sort(SortPowerFurnRef);
        }
    }

    /// <summary>
    /// Comparer for List.Sort: returns a negative value when the first entry's furn is smaller and
    /// a positive value otherwise, giving ascending order by furn.
    /// </summary>
    protected int SortPowerFurnRef(PowePotUIInfo _e1, PowePotUIInfo _e2)
    {
        if (_e1.CurPowerFurnRef.furn < _e2.CurPowerFurnRef.furn)
        {
            return int.MinValue;
        }

        return int.MaxValue;
    }

    #region 与服务器交互
    /// <summary>
    /// 根据服务器数据 初始化
    /// </summary>
    /// <param name="_data"></param>
    public void GetPowerPotListSerData(pt_strength_oven_info_d186 _data)
    {
        // Each element of strength_oven_list carries an oven id and level; elements are applied
        // one by one, and ids absent from the config table only log an error.
        for (int i = 0; i < _data.strength_oven_list.Count; i++)
        {
            int id = (int)_data.strength_oven_list[i].oven_id;
            int level = (int)_data.strength_oven_list[i].oven_lev;
            SetPowerPotListSerData(id, level);
        }
    }

    /// <summary>
    /// Resolves a config id to its slot and furn number, then updates the entry at index furn - 1
    /// in that slot's list; for example, an id whose row has equipment head and furn 3 updates
    /// PowerFurnDic[head][2].
    /// </summary>
    private void SetPowerPotListSerData(int _id, int _level)
    {
        int id = _id;
        if (powerFurnAlongIDDic.ContainsKey(id))
        {
            if (powerFurnAlongIDDic[id] != null)
            {
                PowerFurnRef pr = powerFurnAlongIDDic[id].CurPowerFurnRef;
                // A missing config row falls back to the head slot and furn 1, that is index 0.
                EquipSlot uiSlot = pr != null ? pr.equipment : EquipSlot.head;
                int uiFurCur = pr != null ? pr.furn : 1;
                if (PowerFurnDic.ContainsKey(uiSlot))
                {
                    // Assumes furn values in each slot run 1, 2, 3 in order without gaps; updating
                    // the level also marks the entry open.
                    PowerFurnDic[uiSlot][uiFurCur - 1].UpdateServerData(_level);
                }
                else
                {
                    Debug.LogError("找不到装备栏位为：" + uiSlot + "的熔炉数据");
                }
            }
            else
            {
                Debug.LogError("powerFurnAlongIDDic[id] == null");
            }

        }
        else
        {
            Debug.LogError("找不到id为：" + id + "的熔炉数据");
        }
    }
    #endregion

    #region 属性
    /// <summary>
    /// 获取熔炉说明文本
    /// </summary>
    public string GetPowerPotDes
    {
        get
        {
            string s = "Need The Stupid Excel Data";
            if (mainPlayerMng != null)
            {
                // Every branch, including the fallback when the manager is null, returns the same
                // text s; the profession cases 3, 6 and 9 are split out but return identical text.
                switch (mainPlayerMng.MainPlayerInfo.Prof)
                {
                    case 3://魔法师
                        return s;
                    case 6://战士
                        return s;
                    case 9://弓箭手
                        return s;
                    default:
                        return s;
                }
            }
            else
            {
                Debug.LogError("mainPlayerMng == null");
            }
            return s;
        }
    }
    #endregion
    #endregion
}

// 单个熔炉装备的数据类
public class PowePotUIInfo
{
    #region 成员
    // 当前的熔炉引用数据
    protected PowerFurnRef curPowerFurnRef;
    // 熔炉是否开启
    protected bool isOpen = false;
    // 当前的熔炉等级引用数据
    protected PowerFurnLevelStepRef curPowerFurnLevelStepRef;
    // 当前等级
    protected int level = 1;
    #endregion

    #region 构造函数
    // 构造函数
    public PowePotUIInfo(PowerFurnRef _curRef)
    {
        if (_curRef != null)
        {
            curPowerFurnRef = _curRef;
        }
        else
        {
            // A null row is only logged; the entry is still created with curPowerFurnRef left
            // null.
            Debug.LogError("_curRef == null");
        }
    }
    #endregion

    #region 公有属性
    /// <summary>
    /// 获取熔炉引用数据
    /// </summary>
    public PowerFurnRef CurPowerFurnRef
    {
        get
        {
            // Logs on each read of a null reference but still returns it, so callers must handle
            // null themselves.
            if (curPowerFurnRef == null)
            {
                Debug.LogError("curPowerFurnRef ==null");
            }
            return curPowerFurnRef;
        }
    }
    #endregion

    #region 公有函数
    /// <summary>
    /// 根据服务器更新数据
    /// </summary>
    /// <param name="_level"></param>
    public void UpdateServerData(int _level)
    {
        // Any entry that receives server data is treated as open; SetIsOpen only ever sets true,
        // so nothing here closes an entry again.
        level = _level;
        SetIsOpen();
    }

    #region 属性 公有
    /// <summary>
    /// 等级是否足够
    /// </summary>
    public bool PlayerLevelIsEnough
    {
        get
        {
            // Compares against GameCenter.mainPlayerMng, not the manager given to PowerPotInfo.
            return CurPowerFurnRef.reqLv <= GameCenter.mainPlayerMng.MainPlayerInfo.Level;
        }
    }

    /// <summary>
    /// 熔炉品质
    /// </summary>
    public int Quality
    {
        get
        {
            return CurPowerFurnRef.quality;
        }
    }


    /// <summary>
    /// 需要等级
    /// </summary>
    public int RequireEpLv
    {
        get
        {
            return CurPowerFurnRef.reqLv;
        }
    }

    /// <summary>
    /// 开孔状态
    /// </summary>
    public bool IsOpen
    {
        get
        {
            return isOpen;
        }
    }
    /// <summary>
    /// Public, so callers can also open the entry directly without changing its level.
    /// </summary>
    public void SetIsOpen()
    {
        isOpen = true;
    }
    /// <summary>
    /// 当前合成需要材料数
    /// </summary>
    public int NeedItemNumInPackage
    {
        get
        {
            // Returns how many of the unlock item the inventory holds, looked up by NeedItemID;
            // the same item is used for both the open and the level-up checks.
            return GameCenter.inventoryMng.GetNumberByID(NeedItemID);
        }
    }

    /// <summary>
    /// 开启道具需求数量
    /// </summary>
    public int OpenNeedItemNum
    {
        get
        {
            return CurPowerFurnRef.unlockNum;
        }
    }

    public string OpenNeedItemNumText
    {
        get
        {
            // Shows held/required, e.g. 3/5; when held is below required, the NGUI colour tag
            // [ff0000] is prefixed so the text renders red.
            if (NeedItemNumInPackage >= OpenNeedItemNum)
            {
                return NeedItemNumInPackage + "/" + OpenNeedItemNum;
            }
            else
            {
                return "[ff0000]" + NeedItemNumInPackage + "/" + OpenNeedItemNum;
            }
        }
    }

    /// <summary>
    /// 开启费用
    /// </summary>
    public int OpenNeedCoinNum
    {
        get
        {
            return CurPowerFurnRef.unPrice;
        }
    }

    /// <summary>
    /// 升级需要的材料数
    /// </summary>
    public int LevelUpNeedItemNum
    {
        get
        {
            // -1 comes back only when no level-step entry is found, because
            // GetPowerFurnLevelStepRef clamps levels past the end of the table to the last step.
            if (NextPowerFurnLevelStepRef != null)
            {
                return NextPowerFurnLevelStepRef.needItemNum;
            }
            else
            {
                return -1;
            }
        }
    }

    public string LevelUpNeedItemNumText
    {
        get
        {

            // Unlike OpenNeedItemNumText there is no colour tag, and a -1 from LevelUpNeedItemNum
            // is shown as is.
            return NeedItemNumInPackage + "/" + LevelUpNeedItemNum;
        }
    }

    /// <summary>
    /// 升级需要的费用
    /// </summary>
    public int LevelUpNeedCoinNum
    {
        get
        {
            if (NextPowerFurnLevelStepRef != null)
            {
                return NextPowerFurnLevelStepRef.needCoin;
            }
            else
            {
                return -1;
            }
        }
    }

    /// <summary>
    /// 合成需要的材料名
    /// </summary>
    public string NeedItemName
    {
        get
        {
            // The material name comes from the equipment table; an id missing there yields an
            // empty string.
            EquipmentRef er = ConfigMng.Instance.GetEquipmentRef(NeedItemID);
            if (er != null)
            {
                return er.name;
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// 开启费用和材料是否足够
    /// </summary>
    public bool OpenMaterialIsEnough
    {
        get
        {
            bool b = true;
            // Coins are checked first; the item count is only consulted when the coins suffice.
            b = OpenNeedCoinNum <= CoinPlayerHave ? true : false;
            if (b == true)
            {
                b = OpenNeedItemNum <= NeedItemNumInPackage ? true : false;
            }
            return b;
        }
    }

    /// <summary>
    /// 升级需要费用和材料是否足够
    /// </summary>
    public bool UpLevelMaterialIsEnough
    {
        get
        {
            bool b = true;
            // A -1 cost or item count from missing step data is never above a non-negative
            // holding, so both checks pass in that case.
            b = LevelUpNeedCoinNum <= CoinPlayerHave ? true : false;
            if (b == true)
            {
                b = LevelUpNeedItemNum <= NeedItemNumInPackage ? true : false;
            }

            return b;
        }
    }

    /// <summary>
    /// 需要玩家等级
    /// </summary>
    public int NeedPlayerLv
    {
        get
        {
            // Unlike RequireEpLv, a null row yields 0 here.
            return CurPowerFurnRef != null ? CurPowerFurnRef.reqLv : 0;
        }
    }
    #endregion
    #endregion
    #region 私有属性
    /// <summary>
    /// 玩家拥有金币数
    /// </summary>
    protected int CoinPlayerHave
    {
        get
        {
            // Read live from the current main player's actor info on every access.
            return GameCenter.curMainPlayer.actorInfo.GoldCount;
        }
    }

    /// <summary>
    /// 达到最大等级
    /// </summary>
    public bool IsMaxLevel
    {
        get
        {
            // Because the next-level lookup clamps to the last step, at the top level both lookups
            // return the same step and their levels match; e.g. with 10 steps, Level 10 and
            // NextLevel 11 both resolve to index 9.
            if (CurPowerFurnLevelStepRef != null && NextPowerFurnLevelStepRef != null)
            {
                return CurPowerFurnLevelStepRef.level == NextPowerFurnLevelStepRef.level;
            }
            else
            {
                // Missing step data logs an error and reports the entry as not at max level.
                Debug.LogError("CurPowerFurnLevelStepRef == null || NextPowerFurnLevelStepRef == null");
                return false;
            }
        }
    }

    /// <summary>
    /// 属性列表
    /// </summary>
    public string Attribution
    {
        get
        {
            // The row's furnace value is cast to ActorPropertyTag to find the attribute name, and
            // the text is built as name + value; an unknown attribute leaves only " + value".
            AttributeTypeRef atr = ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)CurPowerFurnRef.furnace);

            StringBuilder sb = new StringBuilder();
            string str = string.Empty;
            if (atr != null)
            {
                str = atr.stats;
            }
            sb.Append(str).Append(" + ").Append(AttributionValue);

            return sb.ToString();
        }
    }

    /// <summary>
    /// 名字
    /// </summary>
    public string Name
    {
        get
        {
            return CurPowerFurnRef.name;
        }
    }

    /// <summary>
    /// 属性数值
    /// </summary>
    protected int AttributionValue
    {
        get
        {
            // Without a level step the raw baseatt is used; otherwise baseatt times the step
            // multiple is floored, e.g. 101 × 1.25 = 126.25 gives 126.
            int value = CurPowerFurnRef.baseatt;
            if (CurPowerFurnLevelStepRef != null)
            {
                value = Mathf.FloorToInt(CurPowerFurnRef.baseatt * CurPowerFurnLevelStepRef.multiple);
            }

            return value;
        }
    }

    /// <summary>
    /// 当前熔炉等级引用数据
    /// </summary>
    protected PowerFurnLevelStepRef CurPowerFurnLevelStepRef
    {
        get
        {
            return GetPowerFurnLevelStepRef(Level);
        }
    }

    /// <summary>
    /// 下一等级熔炉等级引用数据
    /// </summary>
    protected PowerFurnLevelStepRef NextPowerFurnLevelStepRef
    {
        get
        {
            return GetPowerFurnLevelStepRef(NextLevel);
        }
    }

    /// <summary>
    /// 当前等级
    /// </summary>
    public int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }

    /// <summary>
    /// 下一等级
    /// </summary>
    protected int NextLevel
    {
        get
        {
            // This value is not checked against the table here; GetPowerFurnLevelStepRef clamps
            // it.
            return Level + 1;
        }
    }

    /// <summary>
    /// 熔炉类型
    /// </summary>
    protected int TypeID
    {
        get
        {
            // The furn number is the key into ConfigMng.powerFurnLevelRefDic, so entries with the
            // same furn share one level table.
            return CurPowerFurnRef.furn;
        }
    }

    /// <summary>
    /// 合成或开启需要的材料ID
    /// </summary>
    protected int NeedItemID
    {
        get
        {
            return CurPowerFurnRef.unlock;
        }
    }
    #endregion

    #region 私有方法
    /// <summary>
    /// 获得熔炉等级引用数据
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    protected PowerFurnLevelStepRef GetPowerFurnLevelStepRef(int _level)
    {
        // Level L maps to index L - 1 of the step list for this furnace type: level 1 is index 0,
        // and any level past the end of the list returns the last step. Levels below 1, a missing
        // type and a null table log an error and return null.
        Dictionary<int, List<PowerFurnLevelStepRef>> pwDic = ConfigMng.Instance.powerFurnLevelRefDic;
        if (pwDic != null)
        {
            if (pwDic.ContainsKey(TypeID))
            {
                if (_level - 1 >= 0)
                {
                    if ((_level - 1) < pwDic[TypeID].Count)
                    {
                        return pwDic[TypeID][_level - 1];
                    }
                    else
                    {
                        // This clamping is what lets IsMaxLevel detect the top level.
                        return pwDic[TypeID][pwDic[TypeID].Count - 1];
                    }
                }
                else
                {
                    Debug.LogError("错误的等级:" + _level);
                    return null;
                }

            }
            else
            {
                Debug.LogError("找不到熔炉类型为:" + TypeID + "的等级数据列表");
            }
        }
        else
        {
            Debug.LogError("powerFurnLevelRefDic == null");
        }
        return null;
    }
    #endregion
}
