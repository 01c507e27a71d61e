/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DungeonGroupRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DungeonGroupRef __Gen_Hotfix_Delegate660(System.Object p0, System.Int32 p1);
}
