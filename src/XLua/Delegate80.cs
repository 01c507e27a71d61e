/*
 * xLua hotfix delegate type with no parameters that returns a UIAtlas.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate UIAtlas __Gen_Hotfix_Delegate80();
}
