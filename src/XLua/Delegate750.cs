/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ChargeFirstRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ChargeFirstRef __Gen_Hotfix_Delegate750(System.Object p0, System.Int32 p1);
}
