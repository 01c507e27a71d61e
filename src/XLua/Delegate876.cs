/*
 * xLua hotfix delegate type that takes only an object and returns a Byte array.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Byte[] __Gen_Hotfix_Delegate876(System.Object p0);
}
