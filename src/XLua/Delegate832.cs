/*
 * xLua hotfix delegate type that takes only an object and returns EntourageMng.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EntourageMng __Gen_Hotfix_Delegate832(System.Object p0);
}
