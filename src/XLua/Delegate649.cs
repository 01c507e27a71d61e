/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns CarnivalHeroRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate CarnivalHeroRef __Gen_Hotfix_Delegate649(System.Object p0, System.Int32 p1);
}
