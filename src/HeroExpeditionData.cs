/// <summary>
/// Holds one expedition task's server state: its config ID and remaining time, filled from an
/// expedition_list entry, or with the ID only from an id_list entry.
/// </summary>
public class HeroExpeditionData : ActorData
{
    //英雄任务ID
    public int heroTaskID;

    //剩余时间
    public int leftTime;
    public HeroExpeditionData()
    { }

    //有正在英雄远征任务
    public HeroExpeditionData(st.net.NetBase.expedition_list _data)
    {
        heroTaskID = (int)_data.config_id;
        leftTime = (int)_data.time;
        serverInstanceID = _data.id;
    }
    //可领取任务列表
    public HeroExpeditionData(st.net.NetBase.id_list _data)
    {
        heroTaskID = (int)_data.id;
    }
}
