/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns a List of
 * MonsterDistributionRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<MonsterDistributionRef> __Gen_Hotfix_Delegate705(System.Object p0, System.Int32 p1);
}
