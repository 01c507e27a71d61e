/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from Int32 to
 * EquipmentInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, EquipmentInfo> __Gen_Hotfix_Delegate857(System.Object p0);
}
