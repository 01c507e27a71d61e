/*
 * xLua hotfix delegate type with no parameters that returns a KingSquareMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate KingSquareMng __Gen_Hotfix_Delegate869();
}
