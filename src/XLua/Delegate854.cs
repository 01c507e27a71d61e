/*
 * xLua hotfix delegate type that takes only an object and returns HeroDekaronRef, with no Int32
 * argument.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroDekaronRef __Gen_Hotfix_Delegate854(System.Object p0);
}
