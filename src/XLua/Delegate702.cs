/*
 * xLua hotfix delegate type that takes only an object and returns a List of BigMapRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<BigMapRef> __Gen_Hotfix_Delegate702(System.Object p0);
}
