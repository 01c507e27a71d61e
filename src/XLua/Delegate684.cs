/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GuildLevelRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildLevelRef __Gen_Hotfix_Delegate684(System.Object p0, System.Int32 p1);
}
