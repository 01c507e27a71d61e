/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TruckRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TruckRef __Gen_Hotfix_Delegate801(System.Object p0, System.Int32 p1);
}
