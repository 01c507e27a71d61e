/*
 * xLua hotfix delegate type that takes an object and a DailyEventHelperInfo.Type and returns a
 * List of DailyEventHelperInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<DailyEventHelperInfo> __Gen_Hotfix_Delegate822(System.Object p0, DailyEventHelperInfo.Type p1);
}
