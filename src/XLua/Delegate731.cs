/*
 * xLua hotfix delegate type that takes two objects and returns ParaConfigRef, unlike the
 * Int32-keyed variant.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ParaConfigRef __Gen_Hotfix_Delegate731(System.Object p0, System.Object p1);
}
