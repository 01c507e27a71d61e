/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns StoryRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate StoryRewardRef __Gen_Hotfix_Delegate772(System.Object p0, System.Int32 p1);
}
