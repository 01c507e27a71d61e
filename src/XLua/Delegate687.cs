/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GrowthConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GrowthConfigRef __Gen_Hotfix_Delegate687(System.Object p0, System.Int32 p1);
}
