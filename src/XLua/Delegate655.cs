/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DiamondExpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DiamondExpRef __Gen_Hotfix_Delegate655(System.Object p0, System.Int32 p1);
}
