/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns BossWildRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BossWildRef __Gen_Hotfix_Delegate806(System.Object p0, System.Int32 p1);
}
