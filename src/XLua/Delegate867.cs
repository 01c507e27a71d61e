/*
 * xLua hotfix delegate type that takes an object, an EquipSlot and an Int32 and returns a Boolean.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate867(System.Object p0, EquipSlot p1, System.Int32 p2);
}
