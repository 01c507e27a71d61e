/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns RoyalBoxRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate RoyalBoxRef __Gen_Hotfix_Delegate754(System.Object p0, System.Int32 p1);
}
