/*
 * xLua hotfix delegate type that takes two Vector3 values and a Single and returns a Vector3
 * array.
 */
namespace XLua
{
	using System;
	using UnityEngine;


    [HotfixDelegate]
    public delegate Vector3[] __Gen_Hotfix_Delegate81(Vector3 p0, Vector3 p1, System.Single p2);
}
