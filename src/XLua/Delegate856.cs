/*
 * xLua hotfix delegate type that takes only an object and returns InventoryMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate InventoryMng __Gen_Hotfix_Delegate856(System.Object p0);
}
