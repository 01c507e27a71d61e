/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RelicRecoveredRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelicRecoveredRef __Gen_Hotfix_Delegate740(System.Object p0, System.Int32 p1);
}
