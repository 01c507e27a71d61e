/*
 * xLua hotfix delegate type with no return value that takes an object, a GuildAction and two
 * UInt64 values.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate847(System.Object p0, GuildAction p1, System.UInt64 p2, System.UInt64 p3);
}
