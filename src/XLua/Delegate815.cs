/*
 * xLua hotfix delegate type with no return value that takes an object and a SceneType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate815(System.Object p0, SceneType p1);
}
