/*
 * xLua hotfix delegate type with no return value that takes an object and a FlyType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate839(System.Object p0, FlyType p1);
}
