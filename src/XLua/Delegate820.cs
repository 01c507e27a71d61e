/*
 * xLua hotfix delegate type that takes only an object and returns DailyEventHelperMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DailyEventHelperMng __Gen_Hotfix_Delegate820(System.Object p0);
}
