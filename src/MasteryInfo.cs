/*
 * Wraps one mastery record from the server and looks up its display data, level cap and per-level
 * upgrade cost in ConfigMng. Each of these is queried again on every access, so after Update
 * replaces the id and level, the next reads follow them. LvEnoughMax, LvEnoughUp and
 * ItemNumEnoughUp combine the cap, the player's level and the resources held against the cost row
 * for the current level.
 */
using System.Collections.Generic;
using st.net.NetBase;

public class MasteryInfo
{
    protected MasteryConfigRef refData;
    protected MasteryStepRef refNumDate;
    public int maxLv;
    /// <summary>
    /// 配置表数据
    /// </summary>
    /// 
    protected MasteryConfigRef RefDate
    {
        get
        {
            // While refData is null, the config row is looked up by the current mastery_id on each
            // access.
            if (refData == null)
            {
               return ConfigMng.Instance.GetMasteryRef((int)serverData.mastery_id);
            }
            return refData;
        }
    }
    /// <summary>
    /// 配置表的数量消耗数据
    /// </summary>
    /// 
    public MasteryStepRef RefNumDate
    {
        get
        {
            // There is no cost row at the cap; ResType, ResNum and PlayerLv then read 0.
            if (MasteryLv < MaxLv)
            {
                refNumDate = ConfigMng.Instance.GetMasteryExpRef((int)serverData.mastery_id, (int)serverData.mastery_lev);
                return refNumDate;
            }
            return null;
        }
    }
    /// <summary>
    /// 熟练度等级上限
    /// </summary>
    public int MaxLv
    {
        get
        {
            // The cap is queried again on every read and also stored in the public maxLv field.
            maxLv = ConfigMng.Instance.GetMasteryMaxLevel((int)serverData.mastery_id);
            return maxLv;
        }
    }
    /// <summary>
    /// 服务器数据
    /// </summary>
    protected st.net.NetBase.mastery_list serverData;



    public MasteryInfo(st.net.NetBase.mastery_list _serverData)
    {
        serverData = _serverData;
     }
    /// <summary>
    /// 升级
    /// </summary> 
    /// 
    public void Update(pt_mastery_update_d021 _data)
    {
        // Only the id and level are replaced; because every derived value is looked up again on
        // each read, nothing else needs resetting.
        serverData.mastery_id = _data.mastery_id;
        serverData.mastery_lev = _data.mastery_lev;
    }
   
    #region 获取属性

  


    /// <summary>
    /// 熟练度ID
    /// </summary>
    public int MasteryID
    {
        get { return (int)serverData.mastery_id; }
    }
     /// <summary>
    /// 熟练度等级
    /// </summary>
    public int MasteryLv
    {
        get { return (int)serverData.mastery_lev; }
    }
    /// <summary>
    /// 熟练度ID
    /// </summary>
    
    public int ID
    {
        get { return RefDate == null ? 0 : RefDate.id; }
    }
     /// <summary>
    /// 名称
    /// </summary>
    public string Name
    {
        get { return RefDate == null ? string.Empty : RefDate.name; }
    }
     /// <summary>
    /// 技能ICON
    /// </summary>
    public string MasteryIcon
    {
        get { return RefDate == null ? string.Empty : RefDate.icon; }
    }

    /// <summary>
    /// 开放玩家等级
    /// </summary>
    /// 
    public int OpenPlyLvl
    {
        get { return RefDate == null ? 0 : RefDate.openPlyLvl; }
    }
    /// <summary>
    /// 属性配置列表
    /// </summary>
    public List<MasteryProp> PropList
    {
        get { return RefDate == null ? null : RefDate.propList; }
    }

    /// <summary>
    /// 可升级的资源类型
    /// </summary>
    /// <value>The type of the res.</value>
    public int ResType
    {
        get { return RefNumDate == null ? 0 : RefNumDate.resType; }
    }
     /// <summary>
    /// 升级消耗资源数量
    /// </summary>
    /// <value>The res nunm.</value>
    public int ResNum
    {
        get { return RefNumDate == null ? 0 : RefNumDate.resNum; }
    }

    /// <summary>
    /// 升级消耗玩家等级
    /// </summary>
    /// <value>The player lv.</value>
    public int PlayerLv
    {
        get { return RefNumDate == null ? 0 : RefNumDate.playerLevel; }
    }
    /// <summary>
    /// 是否等级满级
    /// </summary>
    public bool LvEnoughMax
    {
        get
        {
            // A level at or above the cap counts as maxed.
            if (MasteryLv < MaxLv)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 升级等级是否足够
    /// </summary>
    public bool LvEnoughUp
    {
        get
        {
            // When no cost row exists, PlayerLv is 0, so this is true unless the player's Level
            // reads -1 (not yet received).
            if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= PlayerLv)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// 升级物品数量是否足够
    /// </summary>
    public bool ItemNumEnoughUp
    {
        get
        {
            // With ResType 0, either at the cap or with no cost row, upgrading is reported as not
            // possible.
            if (ResType != 0)
            {
                int number;
                // An item whose equipment config has a non-zero serverResId is counted from the
                // player's base values; any other item is counted in the inventory.
                if (ConfigMng.Instance.GetEquipmentRef(ResType).serverResId != 0)
                {
                    number = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(ResType).serverResId);
                }
                else
                {
                    number = GameCenter.inventoryMng.GetNumberByType(ResType);
                }
                // For example, holding 7 against a ResNum of 5 is enough.
                if (number >= ResNum)
                {
                    return true;
                }
                
            }
            return false;
        }
    }
    #endregion
}
