/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MountRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MountRef __Gen_Hotfix_Delegate707(System.Object p0, System.Int32 p1);
}
