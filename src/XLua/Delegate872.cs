/*
 * xLua hotfix delegate type that takes only an object and returns LargeMapMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate LargeMapMng __Gen_Hotfix_Delegate872(System.Object p0);
}
