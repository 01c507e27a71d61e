/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * TechnologyStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TechnologyStepRef __Gen_Hotfix_Delegate785(System.Object p0, System.Int32 p1, System.Int32 p2);
}
