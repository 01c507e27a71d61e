/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GuildRedBoxRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildRedBoxRef __Gen_Hotfix_Delegate683(System.Object p0, System.Int32 p1);
}
