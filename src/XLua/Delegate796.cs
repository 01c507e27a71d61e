/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TreasuresActiveRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TreasuresActiveRef __Gen_Hotfix_Delegate796(System.Object p0, System.Int32 p1);
}
