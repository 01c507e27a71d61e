/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EquipImpRewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EquipImpRewardRef __Gen_Hotfix_Delegate672(System.Object p0, System.Int32 p1);
}
