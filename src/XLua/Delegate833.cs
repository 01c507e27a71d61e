/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EntourageInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EntourageInfo __Gen_Hotfix_Delegate833(System.Object p0, System.Int32 p1);
}
