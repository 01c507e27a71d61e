/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns OnlineRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate OnlineRewardRef __Gen_Hotfix_Delegate723(System.Object p0, System.Int32 p1);
}
