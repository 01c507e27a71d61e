/*
 * xLua hotfix delegate type with no return value that takes an object, a DailyActivityType and an
 * Int32.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate819(System.Object p0, DailyActivityType p1, System.Int32 p2);
}
