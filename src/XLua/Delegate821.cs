/*
 * xLua hotfix delegate type with no return value that takes an object and a
 * DailyEventHelperInfo.Type.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate821(System.Object p0, DailyEventHelperInfo.Type p1);
}
