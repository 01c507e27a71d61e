/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MountequipRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MountequipRef __Gen_Hotfix_Delegate708(System.Object p0, System.Int32 p1);
}
