/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns skillBookRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate skillBookRef __Gen_Hotfix_Delegate728(System.Object p0, System.Int32 p1);
}
