/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PassiveSkillRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PassiveSkillRef __Gen_Hotfix_Delegate732(System.Object p0, System.Int32 p1);
}
