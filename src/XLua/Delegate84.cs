/*
 * xLua hotfix delegate type that takes an object and a UInt64 and returns PlayerBase.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PlayerBase __Gen_Hotfix_Delegate84(System.Object p0, System.UInt64 p1);
}
