/*
 * xLua hotfix delegate type with no return value that takes an object and a BagFunType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate860(System.Object p0, BagFunType p1);
}
