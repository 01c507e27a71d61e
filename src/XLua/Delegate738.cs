/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RankElementRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RankElementRef __Gen_Hotfix_Delegate738(System.Object p0, System.Int32 p1);
}
