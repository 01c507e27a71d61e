/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from Int32 to
 * Int32.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, System.Int32> __Gen_Hotfix_Delegate828(System.Object p0);
}
