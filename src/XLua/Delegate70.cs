/*
 * xLua hotfix delegate type that takes three objects and returns an IEnumerator.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate70(System.Object p0, System.Object p1, System.Object p2);
}
