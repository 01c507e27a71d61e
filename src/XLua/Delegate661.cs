/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns StoryDungeonRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate StoryDungeonRef __Gen_Hotfix_Delegate661(System.Object p0, System.Int32 p1);
}
