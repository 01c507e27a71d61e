/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EntourageExpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EntourageExpRef __Gen_Hotfix_Delegate669(System.Object p0, System.Int32 p1);
}
