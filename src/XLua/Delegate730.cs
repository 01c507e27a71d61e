/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ParaConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ParaConfigRef __Gen_Hotfix_Delegate730(System.Object p0, System.Int32 p1);
}
