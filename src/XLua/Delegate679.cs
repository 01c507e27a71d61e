/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns FortressRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate FortressRef __Gen_Hotfix_Delegate679(System.Object p0, System.Int32 p1);
}
