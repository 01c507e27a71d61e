/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns CarnivalGsRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate CarnivalGsRef __Gen_Hotfix_Delegate650(System.Object p0, System.Int32 p1);
}
