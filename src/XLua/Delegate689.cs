/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns HerosChallengeRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate HerosChallengeRef __Gen_Hotfix_Delegate689(System.Object p0, System.Int32 p1);
}
