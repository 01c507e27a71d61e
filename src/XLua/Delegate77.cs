/*
 * xLua hotfix delegate type with no return value that takes two objects and a Boolean.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate77(System.Object p0, System.Object p1, System.Boolean p2);
}
