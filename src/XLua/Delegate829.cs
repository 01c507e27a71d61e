/*
 * xLua hotfix delegate type with no parameters that returns a DungeonMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate DungeonMng __Gen_Hotfix_Delegate829();
}
