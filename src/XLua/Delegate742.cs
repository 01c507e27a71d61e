/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RelicRecoverLvRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelicRecoverLvRef __Gen_Hotfix_Delegate742(System.Object p0, System.Int32 p1);
}
