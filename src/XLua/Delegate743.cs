/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RelicExpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelicExpRef __Gen_Hotfix_Delegate743(System.Object p0, System.Int32 p1);
}
