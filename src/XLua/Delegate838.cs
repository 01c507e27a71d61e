/*
 * xLua hotfix delegate type that takes only an object and returns a FlyType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate FlyType __Gen_Hotfix_Delegate838(System.Object p0);
}
