/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SignsRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SignsRef __Gen_Hotfix_Delegate770(System.Object p0, System.Int32 p1);
}
