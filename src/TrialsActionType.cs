/// <summary>
/// 试炼活动相关的消息枚举
/// </summary>
public enum TrialsActionType
{
    /// <summary>
    /// 询问免费剩余次数
    /// </summary>
    AskForTrialsFreeNum = 8010,
    /// <summary>
    /// 请求进入副本(发送)
    /// </summary>
    AskForIntoTrials = 8011
}
