/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SceneItemRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SceneItemRef __Gen_Hotfix_Delegate757(System.Object p0, System.Int32 p1);
}
