/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SkillBuffRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SkillBuffRef __Gen_Hotfix_Delegate765(System.Object p0, System.Int32 p1);
}
