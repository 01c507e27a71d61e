/*
 * xLua hotfix delegate type that takes only an object and returns a List of ActivereMinderInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<ActivereMinderInfo> __Gen_Hotfix_Delegate868(System.Object p0);
}
