/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * RelicLevelSkillStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelicLevelSkillStepRef __Gen_Hotfix_Delegate745(System.Object p0, System.Int32 p1, System.Int32 p2);
}
