/*
 * xLua hotfix delegate type that takes an object and a DartInfo.Type and returns DartInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DartInfo __Gen_Hotfix_Delegate825(System.Object p0, DartInfo.Type p1);
}
