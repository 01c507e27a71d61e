/*
 * xLua hotfix delegate type that takes an object, two Int32 values and a SceneType and returns
 * RelationCompareRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RelationCompareRef __Gen_Hotfix_Delegate735(System.Object p0, System.Int32 p1, System.Int32 p2, SceneType p3);
}
