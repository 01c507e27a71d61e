/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SignsRewardsRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SignsRewardsRef __Gen_Hotfix_Delegate771(System.Object p0, System.Int32 p1);
}
