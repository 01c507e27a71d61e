/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HeroDekaron.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroDekaron __Gen_Hotfix_Delegate690(System.Object p0, System.Int32 p1);
}
