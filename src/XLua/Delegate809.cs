/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns MasteryStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MasteryStepRef __Gen_Hotfix_Delegate809(System.Object p0, System.Int32 p1, System.Int32 p2);
}
