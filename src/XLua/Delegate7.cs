/*
 * xLua hotfix delegate type with no return value that takes a StructTest value first, then an
 * object.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate7(StructTest p0, System.Object p1);
}
