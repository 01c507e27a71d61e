/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns BoxingClubRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BoxingClubRef __Gen_Hotfix_Delegate811(System.Object p0, System.Int32 p1);
}
