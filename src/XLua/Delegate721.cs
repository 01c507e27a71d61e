/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns a List of Int32.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<System.Int32> __Gen_Hotfix_Delegate721(System.Object p0, System.Int32 p1);
}
