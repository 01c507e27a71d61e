/*
 * xLua hotfix delegate type with no return value that takes an object, an ObjectType and a UInt64.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate66(System.Object p0, ObjectType p1, System.UInt64 p2);
}
