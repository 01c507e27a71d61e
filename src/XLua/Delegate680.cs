/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GuildDungeonRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildDungeonRef __Gen_Hotfix_Delegate680(System.Object p0, System.Int32 p1);
}
