/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SkillRuneRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SkillRuneRef __Gen_Hotfix_Delegate762(System.Object p0, System.Int32 p1);
}
