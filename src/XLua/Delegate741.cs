/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GlorySword.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GlorySword __Gen_Hotfix_Delegate741(System.Object p0, System.Int32 p1);
}
