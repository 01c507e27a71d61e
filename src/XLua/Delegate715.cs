/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SceneNPCRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SceneNPCRef __Gen_Hotfix_Delegate715(System.Object p0, System.Int32 p1);
}
