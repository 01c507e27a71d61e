/*
 * xLua hotfix delegate type with no return value that takes an object and an EntourageActionType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate834(System.Object p0, EntourageActionType p1);
}
