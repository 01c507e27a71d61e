/*
 * xLua hotfix delegate type that takes an object and two Int32 values and returns
 * MilitaryLevelRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MilitaryLevelRef __Gen_Hotfix_Delegate711(System.Object p0, System.Int32 p1, System.Int32 p2);
}
