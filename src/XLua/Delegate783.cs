/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TitlesRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TitlesRef __Gen_Hotfix_Delegate783(System.Object p0, System.Int32 p1);
}
