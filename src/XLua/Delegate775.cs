/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SuitConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SuitConfigRef __Gen_Hotfix_Delegate775(System.Object p0, System.Int32 p1);
}
