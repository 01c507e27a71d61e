/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DartRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DartRef __Gen_Hotfix_Delegate667(System.Object p0, System.Int32 p1);
}
