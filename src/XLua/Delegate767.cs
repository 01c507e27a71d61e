/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns StoreCellRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate StoreCellRef __Gen_Hotfix_Delegate767(System.Object p0, System.Int32 p1);
}
