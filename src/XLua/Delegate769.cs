/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ServerMSGRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ServerMSGRef __Gen_Hotfix_Delegate769(System.Object p0, System.Int32 p1);
}
