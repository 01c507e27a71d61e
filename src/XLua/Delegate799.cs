/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HighLadderRankRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HighLadderRankRewardRef __Gen_Hotfix_Delegate799(System.Object p0, System.Int32 p1);
}
