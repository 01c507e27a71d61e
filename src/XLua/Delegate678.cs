/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * FiliationLevelStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate FiliationLevelStepRef __Gen_Hotfix_Delegate678(System.Object p0, System.Int32 p1, System.Int32 p2);
}
