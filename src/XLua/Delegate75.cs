/*
 * xLua hotfix delegate type that takes two objects and a Boolean and returns a String.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.String __Gen_Hotfix_Delegate75(System.Object p0, System.Object p1, System.Boolean p2);
}
