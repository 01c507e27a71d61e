/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ChargeRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ChargeRef __Gen_Hotfix_Delegate746(System.Object p0, System.Int32 p1);
}
