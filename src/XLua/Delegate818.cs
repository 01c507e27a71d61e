/*
 * xLua hotfix delegate type that takes only an object and returns DailyCheckInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DailyCheckInfo __Gen_Hotfix_Delegate818(System.Object p0);
}
