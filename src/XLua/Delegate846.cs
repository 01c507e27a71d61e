/*
 * xLua hotfix delegate type with no return value that takes an object, a GuildAction and a UInt64.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate846(System.Object p0, GuildAction p1, System.UInt64 p2);
}
