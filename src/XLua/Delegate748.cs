/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ChargeLoginRedRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ChargeLoginRedRewardRef __Gen_Hotfix_Delegate748(System.Object p0, System.Int32 p1);
}
