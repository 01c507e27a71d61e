/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DebrisRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DebrisRef __Gen_Hotfix_Delegate663(System.Object p0, System.Int32 p1);
}
