/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns TaskStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TaskStepRef __Gen_Hotfix_Delegate779(System.Object p0, System.Int32 p1, System.Int32 p2);
}
