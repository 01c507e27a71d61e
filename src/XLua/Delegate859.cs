/*
 * xLua hotfix delegate type that takes only an object and returns a BagFunType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BagFunType __Gen_Hotfix_Delegate859(System.Object p0);
}
