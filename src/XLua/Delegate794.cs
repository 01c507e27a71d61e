/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * TimeLimitSwitchStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TimeLimitSwitchStepRef __Gen_Hotfix_Delegate794(System.Object p0, System.Int32 p1, System.Int32 p2);
}
