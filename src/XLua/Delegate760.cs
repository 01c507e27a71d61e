/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns a List of
 * SkillMainConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<SkillMainConfigRef> __Gen_Hotfix_Delegate760(System.Object p0, System.Int32 p1);
}
