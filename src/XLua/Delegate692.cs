/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HeroStarRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HeroStarRewardRef __Gen_Hotfix_Delegate692(System.Object p0, System.Int32 p1);
}
