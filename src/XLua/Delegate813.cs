/*
 * xLua hotfix delegate type that takes only an object and returns CosmeticInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate CosmeticInfo __Gen_Hotfix_Delegate813(System.Object p0);
}
