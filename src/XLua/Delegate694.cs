/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HeroMasteryRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroMasteryRef __Gen_Hotfix_Delegate694(System.Object p0, System.Int32 p1);
}
