/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EmployRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EmployRef __Gen_Hotfix_Delegate673(System.Object p0, System.Int32 p1);
}
