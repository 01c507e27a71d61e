/*
 * Holds one trial's client state, built from whichever network record it was constructed with: a
 * trial_nums holding the trial id and free count, an int32x4 of sweep results, or an item_list of
 * sweep drops. Each constructor fills only its own record, so on a given instance only the
 * properties backed by that record are meaningful. Config values such as name and entry count are
 * looked up from ConfigMng by the trial id. Update refreshes the count from a fast-trial reply and
 * then notifies listeners.
 */
using System;
using UnityEngine;
using st.net.NetBase;

using XLua;

public class TrialFarmInfo
{
    protected TrialsRef refData;

    public int trialsDiffCount;

    protected st.net.NetBase.trial_nums serverData;
    protected st.net.NetBase.int32x4 serverDungeonIDData;
    protected st.net.NetBase.item_list sweepDrop;

    /// <summary>
    /// When refData is null this looks up ConfigMng by the server trial id. The result is returned,
    /// not stored, so the lookup runs on every read.
    /// </summary>
    protected TrialsRef RefDate
    {
        get
        {
            if (refData == null)
            {
                return ConfigMng.Instance.GetTrialsGroupRef((int)serverData.trialid);
            }

            return refData;
        }
    }

    public int TrialsDiffCount
    {
        get
        {
            trialsDiffCount = ConfigMng.Instance.GetTrialsDiffCount(TrialID);
            return trialsDiffCount;
        }
    }

    /// <summary>
    /// Invoked after Update changes the count; it may be left null.
    /// </summary>
    public Action OnSweepNumUpdate;
    public TrialFarmInfo(trial_nums _serverData)
    {
        serverData = _serverData;
    }

    public TrialFarmInfo(int32x4 _serverData)
    {
        serverDungeonIDData = _serverData;
    }
    public TrialFarmInfo(item_list _serverData)
    {
        sweepDrop = _serverData;
    }

    public void Update(pt_ret_fast_trials_e119 _data)
    {
        // The reply's times value is cast to byte before it is stored.
        serverData.num = (byte)_data.times;
        if (OnSweepNumUpdate != null)
        {
            OnSweepNumUpdate();
        }
    }

    public int ServerTrialID
    {
        get
        {
          return  (int)serverData.trialid;
        }
    }
    public int ServerFreeNum
    {
        get
        {
            return serverData.num;
        }
    }
    //试炼ID
    public int TrialID
    {
        get
        {
            return RefDate == null ? 0 : RefDate.trialId;
        }
    }
    //试炼名称
    public string TrialName
    {
        get
        {
            return RefDate == null ? string.Empty : RefDate.trialName;
        }
    }
    //免费挑战次数
    public int IntoNum
    {
        get
        {
            return RefDate == null ? 0 : RefDate.intoNum;
        }
    }
    //试炼扫荡副本ID
    public int TrialSweepDGID
    {
        get
        {
            return (int)serverDungeonIDData.d1;
        }
    }

    public int TrialSweepGold
    {
        get
        {
            return (int)serverDungeonIDData.d2;
        }
    }

    public int TrialSweepExp
    {
        get
        {
            return (int)serverDungeonIDData.d3;
        }
    }

    public int TrialSweepHorse
    {
        get
        {
            return (int)serverDungeonIDData.d4;
        }
    }

    public int SweepHorseItemID
    {
        get
        {
            return (int)sweepDrop.item_id;
        }
    }

    public int SweepHorseItemNum
    {
        get
        {
            return (int)sweepDrop.item_num;
        }
    }
}
