/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MonsterDistributionRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MonsterDistributionRef __Gen_Hotfix_Delegate704(System.Object p0, System.Int32 p1);
}
