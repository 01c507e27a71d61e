/*
 * xLua hotfix delegate type that takes only an object and returns ActiveTime.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ActiveTime __Gen_Hotfix_Delegate871(System.Object p0);
}
