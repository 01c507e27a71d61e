/*
 * Wraps one HeroExpeditionData from the server and exposes its task fields, looking up the
 * matching HeroExpeditionRef config on demand. Config-backed properties return 0, an empty string
 * or null when no config is found, and the two hero name and icon properties go a step further to
 * the entourage config named by the task's heroid. The Update methods overwrite the wrapped data
 * in place.
 */
using System.Collections.Generic;

public class HeroExpeditionInfo : ActorInfo
{
    protected HeroExpeditionRef heroRef;

    public HeroExpeditionInfo(HeroExpeditionData _data)
    {
        serverData = _data;
    }

    /// <summary>
    /// Hides the base serverData with a typed view of serverData_; the getter yields null if the
    /// stored object is not a HeroExpeditionData.
    /// </summary>
    public new HeroExpeditionData serverData
    {
        get { return serverData_ as HeroExpeditionData; }
        set { serverData_ = value; }
    }

    //更新英雄远征任务
    public void UpdateTask(st.net.NetBase.id_list _data)
    {
        // Changes only the config ID; leftTime keeps its old value.
        serverData.heroTaskID = (int)_data.id;
    }

    //更新英雄远征进行中任务
    public void UpdateDoingTask(st.net.NetBase.expedition_list _data)
    {
        serverData.heroTaskID = (int)_data.config_id;
        serverData.leftTime = (int)_data.time;
    }

    //远征任务配置
    public HeroExpeditionRef HeroRef
    {
        get
        {
            // The cached config is reloaded when empty or when the task ID has changed, e.g. after
            // UpdateTask moves the ID from 5 to 7 the next read fetches config 7; a null lookup is
            // retried on every access.
            if (heroRef == null || heroRef.id != serverData.heroTaskID)
            {
                heroRef = ConfigMng.Instance.GetHeroTaskRef(serverData.heroTaskID);
            }
            return heroRef;
        }
    }

    //英雄远征任务ID
    public int HeroTaskID { get { return serverData == null ? 0 : serverData.heroTaskID; } }

    //英雄远征任务名称
    public string TaskName { get { return HeroRef == null ? string.Empty : HeroRef.name; } }

    //英雄远征任务品级
    public int TaskStar { get { return HeroRef == null ? 0 : HeroRef.task_star; } }

    //英雄远征任务等级
    public int TaskLevel { get { return HeroRef == null ? 0 : HeroRef.task_level; } }

    //英雄远征任务奖励列表
    public List<HeroReward> RewardList { get { return HeroRef == null ? null : HeroRef.reward; } }

    //英雄远征任务额外奖励
    public int extraRewardID { get { return HeroRef == null ? 0 : HeroRef.bonus; } }

    //英雄远征任务所需英雄个数
    public int NeedHeroNum { get { return HeroRef == null ? 0 : HeroRef.number; } }

    //英雄远征任务指定的英雄ID
    public int ExHeroID { get { return HeroRef == null ? 0 : HeroRef.heroid; } }

    //英雄远征任务指定的英雄名称
    public string ExHeroName
    {
        get
        {
            if (HeroRef != null)
            {
                // This local heroRef is an EntourageRef and hides the cached field of the same
                // name inside this getter.
                EntourageRef heroRef = ConfigMng.Instance.GetEntourageRef(HeroRef.heroid);
                if (heroRef != null)
                {
                    return heroRef.petname;
                }
            }
            return string.Empty;
        }
    }

    //英雄远征任务指定的英雄头像
    public string ExHeroHeadIcon
    {
        get
        {
            if (HeroRef != null)
            {
                EntourageRef heroRef = ConfigMng.Instance.GetEntourageRef(HeroRef.heroid);
                if (heroRef != null)
                {
                    return heroRef.headIcon;
                }
            }
            return string.Empty;
        }
    }

    //英雄远征任务需要的时间
    public int TaskNeedTime { get { return HeroRef == null ? 0 : HeroRef.time; } }

    //英雄远征任务还需要的时间
    public int TaskLeftTime { get { return serverData == null ? 0 : serverData.leftTime; } }

    //等级比列
    public float LevelPercent { get { return HeroRef == null ? 0 : HeroRef.heroLevel; } }

    //品级比列
    public float StarPercent { get { return HeroRef == null ? 0 : HeroRef.heroStar; } }

    //人数比列
    public float NumPercent { get { return HeroRef == null ? 0 : HeroRef.numberofHero; } }
}
