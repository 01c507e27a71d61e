/*
 * xLua hotfix delegate type that takes only an object and returns HeroExpeditionMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroExpeditionMng __Gen_Hotfix_Delegate851(System.Object p0);
}
