/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RelicRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelicRef __Gen_Hotfix_Delegate739(System.Object p0, System.Int32 p1);
}
