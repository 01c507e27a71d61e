/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PlayerExpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PlayerExpRef __Gen_Hotfix_Delegate725(System.Object p0, System.Int32 p1);
}
