/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TargetConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TargetConfigRef __Gen_Hotfix_Delegate791(System.Object p0, System.Int32 p1);
}
