/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns BigMapRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BigMapRef __Gen_Hotfix_Delegate701(System.Object p0, System.Int32 p1);
}
