/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PeakLevelRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PeakLevelRef __Gen_Hotfix_Delegate733(System.Object p0, System.Int32 p1);
}
