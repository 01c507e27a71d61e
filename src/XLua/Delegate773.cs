/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SysOpenRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SysOpenRef __Gen_Hotfix_Delegate773(System.Object p0, System.Int32 p1);
}
