/*
 * xLua hotfix delegate type that takes only an object and returns DartMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DartMng __Gen_Hotfix_Delegate823(System.Object p0);
}
