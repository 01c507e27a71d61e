/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns SkillMainLvRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SkillMainLvRef __Gen_Hotfix_Delegate763(System.Object p0, System.Int32 p1, System.Int32 p2);
}
