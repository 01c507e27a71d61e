/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * MilitarySkillRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MilitarySkillRef __Gen_Hotfix_Delegate710(System.Object p0, System.Int32 p1, System.Int32 p2);
}
