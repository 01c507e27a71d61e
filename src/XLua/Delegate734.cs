/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PostWeekRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PostWeekRewardRef __Gen_Hotfix_Delegate734(System.Object p0, System.Int32 p1);
}
