/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PlayerConfig.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PlayerConfig __Gen_Hotfix_Delegate724(System.Object p0, System.Int32 p1);
}
