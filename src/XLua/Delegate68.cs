/*
 * xLua hotfix delegate type that takes an object, a Single and an object and returns an
 * IEnumerator.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate68(System.Object p0, System.Single p1, System.Object p2);
}
