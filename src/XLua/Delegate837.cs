/*
 * xLua hotfix delegate type with no parameters that returns a FlyShoesMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate FlyShoesMng __Gen_Hotfix_Delegate837();
}
