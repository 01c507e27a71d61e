/*
 * xLua hotfix delegate type with no return value that takes an object, a GuildAction and another
 * object.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate848(System.Object p0, GuildAction p1, System.Object p2);
}
