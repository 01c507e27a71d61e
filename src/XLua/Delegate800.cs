/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HighLadderRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HighLadderRewardRef __Gen_Hotfix_Delegate800(System.Object p0, System.Int32 p1);
}
