/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns WarFightHelpRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate WarFightHelpRef __Gen_Hotfix_Delegate807(System.Object p0, System.Int32 p1);
}
