/*
 * xLua hotfix delegate type that takes an object and a DartInfo.Type and returns a String.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.String __Gen_Hotfix_Delegate824(System.Object p0, DartInfo.Type p1);
}
