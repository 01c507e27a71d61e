/*
 * xLua hotfix delegate type that takes two Vector3 values and returns a Boolean.
 */
namespace XLua
{
	using System;
	using UnityEngine;


    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate83(Vector3 p0, Vector3 p1);
}
