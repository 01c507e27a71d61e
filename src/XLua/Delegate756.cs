/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SceneRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SceneRef __Gen_Hotfix_Delegate756(System.Object p0, System.Int32 p1);
}
