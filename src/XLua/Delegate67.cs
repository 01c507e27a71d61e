/*
 * xLua hotfix delegate type with no return value that takes an object, a UInt64 and an Int32.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate67(System.Object p0, System.UInt64 p1, System.Int32 p2);
}
