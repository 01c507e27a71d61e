/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HeroMasteryLevelRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroMasteryLevelRef __Gen_Hotfix_Delegate697(System.Object p0, System.Int32 p1);
}
