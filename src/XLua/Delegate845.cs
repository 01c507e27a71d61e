/*
 * xLua hotfix delegate type with no return value that takes an object and a GuildAction.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate845(System.Object p0, GuildAction p1);
}
