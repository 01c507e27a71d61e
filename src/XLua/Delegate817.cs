/*
 * xLua hotfix delegate type with no parameters that returns a DailyActivityMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate DailyActivityMng __Gen_Hotfix_Delegate817();
}
