/// <summary>
/// Values 0 to 15 run without gaps; PostWeekTask is set far apart at 9999, so any array sized by
/// the largest member would need 10000 entries.
/// </summary>
public enum TaskType
{
    /// <summary>
    /// 未知
    /// </summary>
    UnKnow = 0,
    /// <summary>
    /// 主线
    /// </summary>
    Main = 1,
    /// <summary>
    /// 支线
    /// </summary>
    Branch = 2,
    /// <summary>
    /// 日常跑环
    /// </summary>
    PostReward = 3,
    /// <summary>
    /// 阵营赏金
    /// </summary>
    CampReward = 4,
    /// <summary>
    /// 怪物日常
    /// </summary>
    KillMonster = 5,
    /// <summary>
    /// 镖车
    /// </summary>
    Dart = 6,
    /// <summary>
    /// 阵营任务-讨伐 沙土的忧虑
    /// </summary>
    MoveSand = 7,
    /// <summary>
    /// 阵营任务-讨伐 巡逻任务
    /// </summary>
    RunCircle = 8,
    /// <summary>
    /// 指引日常
    /// </summary>
    GuildeDaily = 9,
    /// <summary>
    /// 国战护国任务日常
    /// </summary>
    CountryDailyProtect = 10,
    /// <summary>
    /// 国战日常
    /// </summary>
    CountryDaily = 11,
    /// <summary>
    /// 日常活动
    /// </summary>
    Daily= 12,
    /// <summary>
    /// These three have no description; their values continue the run from Daily.
    /// </summary>
    Offer = 13,
    Guild = 14,
    Grow = 15,
    /// <summary>
    /// 周常任务
    /// </summary>
    PostWeekTask = 9999,
    CountryAttack = CountryDailyProtect, CountryProtect = CountryDaily
}
