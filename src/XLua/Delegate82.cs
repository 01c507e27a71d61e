/*
 * xLua hotfix delegate type that takes only an object and returns a Vector3 array.
 */
namespace XLua
{
	using System;
	using UnityEngine;


    [HotfixDelegate]
    public delegate Vector3[] __Gen_Hotfix_Delegate82(System.Object p0);
}
