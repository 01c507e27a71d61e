/*
 * xLua hotfix delegate type that takes an object and a HeroKillerPlayerInfo.PlayerType and returns
 * HeroKillerPlayerInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroKillerPlayerInfo __Gen_Hotfix_Delegate855(System.Object p0, HeroKillerPlayerInfo.PlayerType p1);
}
