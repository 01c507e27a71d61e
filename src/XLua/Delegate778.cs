/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TaskConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TaskConfigRef __Gen_Hotfix_Delegate778(System.Object p0, System.Int32 p1);
}
