/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns HeroDekaronRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroDekaronRef __Gen_Hotfix_Delegate691(System.Object p0, System.Int32 p1, System.Int32 p2);
}
