/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EnterNameRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EnterNameRef __Gen_Hotfix_Delegate722(System.Object p0, System.Int32 p1);
}
