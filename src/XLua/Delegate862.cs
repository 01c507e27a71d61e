/*
 * xLua hotfix delegate type that takes only an object and returns BuyGoldRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BuyGoldRef __Gen_Hotfix_Delegate862(System.Object p0);
}
