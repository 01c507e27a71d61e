/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MonsterRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MonsterRef __Gen_Hotfix_Delegate703(System.Object p0, System.Int32 p1);
}
