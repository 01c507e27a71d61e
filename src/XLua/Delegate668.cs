/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EntourageRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EntourageRef __Gen_Hotfix_Delegate668(System.Object p0, System.Int32 p1);
}
