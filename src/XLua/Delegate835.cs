/*
 * xLua hotfix delegate type with no return value that takes an object, an Int32 and an
 * EntourageActionType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate835(System.Object p0, System.Int32 p1, EntourageActionType p2);
}
