/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SoulLinkRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SoulLinkRef __Gen_Hotfix_Delegate776(System.Object p0, System.Int32 p1);
}
