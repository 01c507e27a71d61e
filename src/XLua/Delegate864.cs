/*
 * xLua hotfix delegate type with no return value that takes an object and a SwitchLimit.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate864(System.Object p0, SwitchLimit p1);
}
