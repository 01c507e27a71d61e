/*
 * xLua hotfix delegate type that takes an object, two Int32 values and a SceneType and returns
 * RelationType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelationType __Gen_Hotfix_Delegate736(System.Object p0, System.Int32 p1, System.Int32 p2, SceneType p3);
}
