/*
 * xLua hotfix delegate type that takes an object and a UInt64 and returns an NPC.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate NPC __Gen_Hotfix_Delegate87(System.Object p0, System.UInt64 p1);
}
