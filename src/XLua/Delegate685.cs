/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns GSRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GSRewardRef __Gen_Hotfix_Delegate685(System.Object p0, System.Int32 p1);
}
