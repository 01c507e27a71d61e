/*
 * xLua hotfix delegate type that takes only an object and returns TruckInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TruckInfo __Gen_Hotfix_Delegate826(System.Object p0);
}
