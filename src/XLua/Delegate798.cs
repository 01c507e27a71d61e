/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TopsscoreRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TopsscoreRef __Gen_Hotfix_Delegate798(System.Object p0, System.Int32 p1);
}
