/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DungeonRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DungeonRef __Gen_Hotfix_Delegate662(System.Object p0, System.Int32 p1);
}
