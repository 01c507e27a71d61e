/// <summary>
/// 活动每日一修结算
/// </summary>
public class ActivityEveryDaysRewardSerData
{
    /// <summary>
    /// Holds no data yet; only the class name marks its use.
    /// </summary>
    public ActivityEveryDaysRewardSerData()
    {
    }
}
