/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns StarLevelRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate StarLevelRef __Gen_Hotfix_Delegate764(System.Object p0, System.Int32 p1);
}
