/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TrialsRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TrialsRef __Gen_Hotfix_Delegate787(System.Object p0, System.Int32 p1);
}
