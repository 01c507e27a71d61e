/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from Int32 to
 * LargeMapInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, LargeMapInfo> __Gen_Hotfix_Delegate873(System.Object p0);
}
