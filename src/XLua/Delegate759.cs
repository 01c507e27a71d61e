/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SkillMainConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SkillMainConfigRef __Gen_Hotfix_Delegate759(System.Object p0, System.Int32 p1);
}
