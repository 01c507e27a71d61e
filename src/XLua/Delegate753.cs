/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RaidRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RaidRef __Gen_Hotfix_Delegate753(System.Object p0, System.Int32 p1);
}
