/*
 * xLua hotfix delegate type that takes only an object and returns DartInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DartInfo __Gen_Hotfix_Delegate827(System.Object p0);
}
