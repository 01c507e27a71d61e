/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns FiliationRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate FiliationRef __Gen_Hotfix_Delegate677(System.Object p0, System.Int32 p1);
}
