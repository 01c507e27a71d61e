/*
 * xLua hotfix delegate type with no parameters that returns a CountDownMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate CountDownMng __Gen_Hotfix_Delegate816();
}
