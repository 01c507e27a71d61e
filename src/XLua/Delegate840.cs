/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from Int32 to
 * GemInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, GemInfo> __Gen_Hotfix_Delegate840(System.Object p0);
}
