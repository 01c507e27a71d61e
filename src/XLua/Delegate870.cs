/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from Int32 to
 * ActiveTime.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, ActiveTime> __Gen_Hotfix_Delegate870(System.Object p0);
}
