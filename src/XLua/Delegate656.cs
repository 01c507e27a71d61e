/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DungeonChapter.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DungeonChapter __Gen_Hotfix_Delegate656(System.Object p0, System.Int32 p1);
}
