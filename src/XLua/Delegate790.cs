/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TargetMainRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TargetMainRef __Gen_Hotfix_Delegate790(System.Object p0, System.Int32 p1);
}
