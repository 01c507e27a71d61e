/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HeroExpeditionRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroExpeditionRef __Gen_Hotfix_Delegate693(System.Object p0, System.Int32 p1);
}
