/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns NPCAIRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate NPCAIRef __Gen_Hotfix_Delegate718(System.Object p0, System.Int32 p1);
}
