/*
 * xLua hotfix delegate type that takes only an object and returns an UnlockType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate UnlockType __Gen_Hotfix_Delegate875(System.Object p0);
}
