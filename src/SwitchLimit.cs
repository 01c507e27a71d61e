/// <summary>
/// 开关类型枚举
/// </summary>
public enum SwitchLimit
{
    /// <summary>
    /// Explicit values start at 1, so a default-initialised field holds 0, which matches neither
    /// member.
    /// </summary>
    Limit = 1, //受开关限制的
    NotLimit = 2,//不受开关限制
}
