/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DressSuitRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DressSuitRef __Gen_Hotfix_Delegate651(System.Object p0, System.Int32 p1);
}
