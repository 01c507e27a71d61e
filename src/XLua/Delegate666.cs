/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DrawRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DrawRef __Gen_Hotfix_Delegate666(System.Object p0, System.Int32 p1);
}
