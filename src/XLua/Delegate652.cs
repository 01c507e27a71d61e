/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DailyRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DailyRewardRef __Gen_Hotfix_Delegate652(System.Object p0, System.Int32 p1);
}
