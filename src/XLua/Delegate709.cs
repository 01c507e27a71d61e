/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MountIllusionRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MountIllusionRef __Gen_Hotfix_Delegate709(System.Object p0, System.Int32 p1);
}
