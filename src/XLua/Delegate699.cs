/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns KingSquareRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate KingSquareRef __Gen_Hotfix_Delegate699(System.Object p0, System.Int32 p1);
}
