/*
 * xLua hotfix delegate type with no return value that takes two objects and a TFBoxInfo.State.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate865(System.Object p0, System.Object p1, TFBoxInfo.State p2);
}
