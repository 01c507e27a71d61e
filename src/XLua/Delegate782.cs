/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TrapRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TrapRef __Gen_Hotfix_Delegate782(System.Object p0, System.Int32 p1);
}
