/*
 * xLua hotfix delegate type that takes only an object and returns GuildMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildMng __Gen_Hotfix_Delegate844(System.Object p0);
}
