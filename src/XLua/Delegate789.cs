/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * TrialsDiffStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TrialsDiffStepRef __Gen_Hotfix_Delegate789(System.Object p0, System.Int32 p1, System.Int32 p2);
}
