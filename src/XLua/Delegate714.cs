/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MainCityHangUpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MainCityHangUpRef __Gen_Hotfix_Delegate714(System.Object p0, System.Int32 p1);
}
