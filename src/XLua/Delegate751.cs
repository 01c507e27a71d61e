/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RechargeDaysRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RechargeDaysRewardRef __Gen_Hotfix_Delegate751(System.Object p0, System.Int32 p1);
}
