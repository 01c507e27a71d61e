/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns LevelRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate LevelRewardRef __Gen_Hotfix_Delegate700(System.Object p0, System.Int32 p1);
}
