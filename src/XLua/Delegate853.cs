/*
 * xLua hotfix delegate type that takes only an object and returns HeroKillerMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroKillerMng __Gen_Hotfix_Delegate853(System.Object p0);
}
