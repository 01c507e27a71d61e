/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MasteryConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MasteryConfigRef __Gen_Hotfix_Delegate808(System.Object p0, System.Int32 p1);
}
