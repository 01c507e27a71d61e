/*
 * xLua hotfix delegate type that takes only an object and returns GuildInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildInfo __Gen_Hotfix_Delegate843(System.Object p0);
}
