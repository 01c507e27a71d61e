/*
 * xLua hotfix delegate type with no parameters that returns a GMActivityMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate GMActivityMng __Gen_Hotfix_Delegate842();
}
