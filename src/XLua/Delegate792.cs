/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns TargetStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TargetStepRef __Gen_Hotfix_Delegate792(System.Object p0, System.Int32 p1, System.Int32 p2);
}
