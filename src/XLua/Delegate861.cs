/*
 * xLua hotfix delegate type that takes only an object and returns PowerPotInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PowerPotInfo __Gen_Hotfix_Delegate861(System.Object p0);
}
