/*
 * xLua hotfix delegate type that takes an object, two Int32 values and a SceneType and returns a
 * UnityEngine Color.
 */
namespace XLua
{
	using System;
	using UnityEngine;


    [HotfixDelegate]
    public delegate Color __Gen_Hotfix_Delegate737(System.Object p0, System.Int32 p1, System.Int32 p2, SceneType p3);
}
