/*
 * xLua hotfix delegate type that takes an object and a Char and returns a Boolean.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate810(System.Object p0, System.Char p1);
}
