/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns SkillLvDataRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SkillLvDataRef __Gen_Hotfix_Delegate766(System.Object p0, System.Int32 p1, System.Int32 p2);
}
