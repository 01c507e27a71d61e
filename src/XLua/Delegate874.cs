/*
 * xLua hotfix delegate type that takes only an object and returns BigMapRef, with no Int32
 * argument.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BigMapRef __Gen_Hotfix_Delegate874(System.Object p0);
}
