/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns NPCActionRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate NPCActionRef __Gen_Hotfix_Delegate717(System.Object p0, System.Int32 p1);
}
