/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ChargeGrowRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ChargeGrowRewardRef __Gen_Hotfix_Delegate749(System.Object p0, System.Int32 p1);
}
