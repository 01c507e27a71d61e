/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RandPropRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RandPropRef __Gen_Hotfix_Delegate752(System.Object p0, System.Int32 p1);
}
