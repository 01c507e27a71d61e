/*
 * xLua hotfix delegate type that takes a GenericStruct of object, then an object, and returns a
 * LuaTable.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate LuaTable __Gen_Hotfix_Delegate8(GenericStruct<System.Object> p0, System.Object p1);
}
