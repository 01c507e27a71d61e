/*
 * xLua hotfix delegate type that takes only an object and returns a List of SysOpenRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<SysOpenRef> __Gen_Hotfix_Delegate774(System.Object p0);
}
