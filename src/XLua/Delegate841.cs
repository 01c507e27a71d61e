/*
 * xLua hotfix delegate type that takes a GemMng by ref, so the callee can reassign the caller's
 * variable, and returns a GemMng.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate GemMng __Gen_Hotfix_Delegate841(ref GemMng p0);
}
