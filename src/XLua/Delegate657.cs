/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns FDictionary.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate FDictionary __Gen_Hotfix_Delegate657(System.Object p0, System.Int32 p1);
}
