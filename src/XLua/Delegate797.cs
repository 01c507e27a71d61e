/*
 * xLua hotfix delegate type that takes only an object and returns TopsscoreRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TopsscoreRef __Gen_Hotfix_Delegate797(System.Object p0);
}
