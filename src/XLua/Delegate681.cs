/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GuildFunctionRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GuildFunctionRef __Gen_Hotfix_Delegate681(System.Object p0, System.Int32 p1);
}
