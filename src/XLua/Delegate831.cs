/*
 * xLua hotfix delegate type with no parameters that returns an EioMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate EioMng __Gen_Hotfix_Delegate831();
}
