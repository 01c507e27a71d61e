/*
 * xLua hotfix delegate type that takes an object and a UInt64 and returns OtherEntourage.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate OtherEntourage __Gen_Hotfix_Delegate86(System.Object p0, System.UInt64 p1);
}
