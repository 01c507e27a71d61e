/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DiamondRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DiamondRef __Gen_Hotfix_Delegate653(System.Object p0, System.Int32 p1);
}
