/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DungeonInfo.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DungeonInfo __Gen_Hotfix_Delegate830(System.Object p0, System.Int32 p1);
}
