/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns VIPexpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate VIPexpRef __Gen_Hotfix_Delegate747(System.Object p0, System.Int32 p1);
}
