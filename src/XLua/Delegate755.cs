/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ArtiFactForgRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ArtiFactForgRef __Gen_Hotfix_Delegate755(System.Object p0, System.Int32 p1);
}
