/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TimeLimitSwitchRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TimeLimitSwitchRef __Gen_Hotfix_Delegate793(System.Object p0, System.Int32 p1);
}
