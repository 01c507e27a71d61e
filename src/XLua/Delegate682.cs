/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GuildRankRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildRankRef __Gen_Hotfix_Delegate682(System.Object p0, System.Int32 p1);
}
