/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DungenrewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DungenrewardRef __Gen_Hotfix_Delegate658(System.Object p0, System.Int32 p1);
}
