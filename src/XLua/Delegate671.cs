/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EquipmentRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EquipmentRef __Gen_Hotfix_Delegate671(System.Object p0, System.Int32 p1);
}
