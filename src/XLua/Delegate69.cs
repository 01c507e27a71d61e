/*
 * xLua hotfix delegate type that takes only an object and returns a Single.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Single __Gen_Hotfix_Delegate69(System.Object p0);
}
