/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns a List of FiliationRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<FiliationRef> __Gen_Hotfix_Delegate676(System.Object p0, System.Int32 p1);
}
