/*
 * Wraps one battlefield entry for display. It can be built from a static BattleFieldRef config or
 * from one of three server messages: war info, an item list or a damage record. Config-backed
 * properties all go through RefDate, and they return fixed defaults when no config can be
 * resolved. Server-backed properties read whichever message the chosen constructor stored, so
 * which properties carry real values depends on the constructor used.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections.Generic;
using st.net;

public class BattleFieldInfo
{

    /// <summary>
    /// 战场ID
    /// </summary>
    public int ID
    {
        // The config getters below share one pattern: when RefDate yields null they return a
        // neutral default (0, empty string, null list or a fixed enum member) instead of
        // dereferencing it.
        get { return RefDate == null ? 0 : RefDate.id; }
    }

    /// <summary>
    /// 战场名字
    /// </summary>
    public string BattleName
    {
        get { return RefDate == null ? string.Empty : RefDate.battleName; }
    }

    /// <summary>
    /// 图库
    /// </summary>
    public BattleMap Text
    {
        get { return RefDate == null ? BattleMap.BATTLE_MAP_END : (BattleMap)RefDate.text; }
    }

    /// <summary>
    /// 类型
    /// </summary>
    public BattleFieldType BattleType
    {
        get { return RefDate == null ? BattleFieldType.NORMAL : (BattleFieldType)RefDate.battleType; }
    }

    /// <summary>
    /// 玩家数量
    /// </summary>
    public int PlayerNum
    {
        get { return RefDate == null ? 0 : RefDate.playerNum; }
    }

    /// <summary>
    /// 次数
    /// </summary>
    public int Times
    {
        get { return RefDate == null ? 0 : RefDate.times; }
    }

    /// <summary>
    /// 解锁使用条件
    /// </summary>
    public int OpenType
    {
        get { return RefDate == null ? 0 : RefDate.openType; }
    }

    /// <summary>
    /// 战场场景id
    /// </summary>
    public int WarScence
    {
        get { return RefDate == null ? 0 : RefDate.warScence; }
    }

    /// <summary>
    /// 全程奖励道具列
    /// </summary>
    public List<int> AllrewardList
    {
        get { return RefDate == null ? null : RefDate.allrewardList; }
    }

    /// <summary>
    /// 对应的地图上入口位置
    /// </summary>
    public BattleReport MapPoint
    {
        // Reads the config's wartype field and casts it to BattleReport, falling back to
        // BATTLE_REPORT_DIXIN.
        get { return RefDate == null ? BattleReport.BATTLE_REPORT_DIXIN : (BattleReport)RefDate.wartype; }
    }

    /// <summary>
    /// 可挑战等级
    /// </summary>
    public int Level
    {
        get { return RefDate == null ? 0 : RefDate.level; }
    }

    /// <summary>
    /// 可进行战斗的天数
    /// </summary>
    public BattleOpenDays Days
    {
        // The default literal 0 converts implicitly to the BattleOpenDays enum.
        get { return RefDate == null ? 0 : (BattleOpenDays)RefDate.battleOpenDays; }
    }

    /// <summary>
    /// 当天开启开始时间
    /// </summary>
    public string StartTime
    {
        get { return RefDate == null ? string.Empty : RefDate.startTimes; }
    }

    /// <summary>
    /// 当天开启结束时间
    /// </summary>
    public string EndTime
    {
        get { return RefDate == null ? string.Empty : RefDate.endTimes; }
    }

    /// <summary>
    /// Cached config, set directly by the BattleFieldRef constructor or filled lazily by RefDate.
    /// </summary>
    protected BattleFieldRef refDate;

    /// <summary>
    /// 根据战场Id获取到战场配置文件信息
    /// </summary>
    protected BattleFieldRef RefDate
    {
        get
        {
            // Refetches only when server data exists and the cache is empty or belongs to another
            // id. For example, built from war info with war_id 5, the first read finds refDate
            // null and loads config 5, and later reads reuse it while war_id stays 5. Built from a
            // BattleFieldRef alone, serverData is null, so the given config is returned unchanged.
            if (serverData != null && (refDate == null || refDate.id != serverData.war_id))
            {
                refDate = ConfigMng.Instance.GetBattleFieldRef((int)serverData.war_id);
            }
            return refDate;
        }
    }

    /// <summary>
    /// 战斗场次
    /// </summary>
    public int BattleID
    {
        // Returns -1 rather than 0 when there is no server data.
        get { return serverData == null ? -1 : (int)serverData.war_id; }
    }

    /// <summary>
    /// 剩余次数
    /// </summary>
    public int BattleUseTimes
    {
        get { return serverData == null ? 0 : (int)serverData.num; }
    }

    /// <summary>
    /// 该战场是否开放
    /// </summary>
    public bool BattleState
    {
        // True only when the server's stat equals TimeState.OPENED; any other stat, or no data,
        // reads as closed.
        get { return serverData == null ? false : serverData.stat == (int)TimeState .OPENED; }
    }

    /// <summary>
    /// 该时间距离关闭的时间 单位秒
    /// </summary>
    public int BattleTimeLeft
    {
        get { return serverData == null ? 0 : (int)serverData.timelen; }
    }

    /// <summary>
    /// 排名
    /// </summary>
    public int DamageRank
    {
        // serverDamage is set only by the war_damage constructor.
        get { return serverDamage.rank; }
    }

    /// <summary>
    /// 名字
    /// </summary>
    public string PlayerName
    {
        get { return serverDamage.name; }
    }

    /// <summary>
    /// 总伤害
    /// </summary>
    public int DamageValue
    {
        get { return serverDamage.damage; }
    }

    protected st.net.NetBase.war_info_list serverData;
    protected st.net.NetBase.item_list serverDrop;
    protected st.net.NetBase.war_damage serverDamage;
    public BattleFieldInfo(BattleFieldRef _refDate)
    {
        // On null the error is logged and refDate stays null, so every config getter returns its
        // default.
        if (_refDate == null)
        {
            Debug.LogError("找不到战场静态配置");
            return;
        }

        refDate = _refDate;
    }
    public BattleFieldInfo(st.net.NetBase.war_info_list _serverData)
    {
        if (_serverData == null)
        {
            Debug.LogError("服务端战场使用次数数据为空");
            return;
        }

        serverData = _serverData;
    }


    public BattleFieldInfo(st.net.NetBase.item_list _serverData)
    {
        serverDrop = _serverData;
    }

    public BattleFieldInfo(st.net.NetBase.war_damage _serverData)
    {
        serverDamage = _serverData;
    }
}
