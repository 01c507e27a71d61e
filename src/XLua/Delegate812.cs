/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns AbyssBoxRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate AbyssBoxRef __Gen_Hotfix_Delegate812(System.Object p0, System.Int32 p1);
}
