/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SkillPerformanceRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SkillPerformanceRef __Gen_Hotfix_Delegate761(System.Object p0, System.Int32 p1);
}
