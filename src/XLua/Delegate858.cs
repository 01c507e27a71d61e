/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns EquipmentInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EquipmentInfo __Gen_Hotfix_Delegate858(System.Object p0, System.Int32 p1);
}
