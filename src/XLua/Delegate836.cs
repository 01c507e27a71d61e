/*
 * xLua hotfix delegate type with no return value that takes an object, two Int32 values and an
 * EntourageActionType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate836(System.Object p0, System.Int32 p1, System.Int32 p2, EntourageActionType p3);
}
