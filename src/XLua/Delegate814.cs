/*
 * xLua hotfix delegate type that takes only an object and returns CosmeticMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate CosmeticMng __Gen_Hotfix_Delegate814(System.Object p0);
}
