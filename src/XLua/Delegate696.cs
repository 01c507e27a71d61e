/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * HeroMasteryGrowStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroMasteryGrowStepRef __Gen_Hotfix_Delegate696(System.Object p0, System.Int32 p1, System.Int32 p2);
}
