/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns NPCTypeRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate NPCTypeRef __Gen_Hotfix_Delegate716(System.Object p0, System.Int32 p1);
}
