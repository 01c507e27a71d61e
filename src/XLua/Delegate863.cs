/*
 * xLua hotfix delegate type that takes only an object and returns a SwitchLimit.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SwitchLimit __Gen_Hotfix_Delegate863(System.Object p0);
}
