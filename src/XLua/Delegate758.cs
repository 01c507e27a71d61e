/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SceneItemDisRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SceneItemDisRef __Gen_Hotfix_Delegate758(System.Object p0, System.Int32 p1);
}
