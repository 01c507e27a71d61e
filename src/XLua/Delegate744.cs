/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RelicLevelSkillRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelicLevelSkillRef __Gen_Hotfix_Delegate744(System.Object p0, System.Int32 p1);
}
