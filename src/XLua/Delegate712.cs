/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MoveSandRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MoveSandRef __Gen_Hotfix_Delegate712(System.Object p0, System.Int32 p1);
}
