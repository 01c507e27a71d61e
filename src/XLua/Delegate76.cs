/*
 * xLua hotfix delegate type that takes three objects and returns a Boolean.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate76(System.Object p0, System.Object p1, System.Object p2);
}
