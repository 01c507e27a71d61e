/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HeroMasteryGrowRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroMasteryGrowRef __Gen_Hotfix_Delegate695(System.Object p0, System.Int32 p1);
}
