/*
 * xLua hotfix delegate type with no parameters and no return value, so it needs no using
 * directive.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate78();
}
