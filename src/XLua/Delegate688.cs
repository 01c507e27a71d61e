/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GrowthTypeRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GrowthTypeRef __Gen_Hotfix_Delegate688(System.Object p0, System.Int32 p1);
}
