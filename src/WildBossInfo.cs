/*
 * Holds one wild boss's client state, built from either a boss_ex_info record (boss id, alive
 * state, times) or an item_list for its reward item. Config data such as name, description and
 * drop display comes from ConfigMng through RefDate, keyed by the boss id. BossNum uses a separate
 * lookup. Update applies born/die notifications to the stored record.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

using XLua;

public class WildBossInfo
{
    protected BossWildRef refData;

    protected st.net.NetBase.boss_ex_info serverData;
    protected st.net.NetBase.item_list serverReward;

    /// <summary>
    /// This is not cached: while refData is null, each read does a new lookup by
    /// serverData.boss_id.
    /// </summary>
    protected BossWildRef RefDate
    {
        get
        {
            if (refData == null)
            {
                return ConfigMng.Instance.GetWildBossRef((int)serverData.boss_id);
            }

            return refData;
        }
    }

    public WildBossInfo(boss_ex_info _serverData)
    {
        serverData = _serverData;
    }

    public WildBossInfo(item_list _serverData)
    {
        serverReward = _serverData;
    }

    public void Update(pt_boss_born_and_die_d248 _data)
    {
        serverData.boss_id = (uint)_data.boss_id;
        serverData.stat = (uint)_data.stat;
    }

    public int ServerBossID
    {
        get
        {
            return (int)serverData.boss_id;
        }
    }

    public int BossStat
    {
        get
        {
            return (int)serverData.stat;
        }
    }

    public bool BossIsAlive
    {
        get
        {
            // Only state 1 counts as alive; any other value reads as not alive.
            return serverData.stat == 1;
        }
    }

    public int BossItemID
    {
        get
        {
            return (int)serverReward.item_id;
        }
    }

    public int BossItemNum
    {
        get
        {
            return (int)serverReward.item_num;
        }
    }

    public int BossNum
    {
        get
        {
            if (serverData == null)
            {
                return 0;
            }
            // The remaining count is the configured bossNum minus the server's boss_time, e.g. 3
            // configured and 1 used gives 2. It is 0 when there is no server record or no config
            // row.
            BossWildRef temp = ConfigMng.Instance.GetWildBossByBossIDRef((int)serverData.boss_id);
            return serverData != null && temp != null ? temp.bossNum - (int)serverData.boss_time : 0;
        }
    }

    public int ID
    {
        get
        {
            return RefDate == null ? 0 : RefDate.id;
        }
    }

    public string BossName
    {
        get
        {
            return RefDate == null ? string.Empty : RefDate.name;
        }
    }

    public string BossDes
    {
        get
        {
            return RefDate == null ? string.Empty : RefDate.des;
        }
    }

    public List<int> DropListShow
    {
        get
        {
            return RefDate == null ? null : RefDate.rewardShow;
        }
    }

    public int MosterModelID
    {
        get
        {
            // Here -1 rather than 0 marks a missing config row.
            return RefDate == null ? -1 : RefDate.bossId;
        }
    }

    public int DistributionId
    {
        get
        {
            return RefDate == null ? 0 : RefDate.distributionId;
        }
    }

    public BossType BossType
    {
        get
        {
            return RefDate.bossType;
        }
    }
}
