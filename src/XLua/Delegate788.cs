/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TrialsDiffRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TrialsDiffRef __Gen_Hotfix_Delegate788(System.Object p0, System.Int32 p1);
}
