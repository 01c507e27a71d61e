/*
 * xLua hotfix delegate type that takes only an object and returns TFBoxInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TFBoxInfo __Gen_Hotfix_Delegate866(System.Object p0);
}
