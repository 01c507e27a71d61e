/*
 * xLua hotfix delegate type that takes an object and a UInt64 and returns OtherPlayer.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate OtherPlayer __Gen_Hotfix_Delegate85(System.Object p0, System.UInt64 p1);
}
