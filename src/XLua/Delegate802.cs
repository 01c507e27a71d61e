/*
 * xLua hotfix delegate type that takes an object and a GUIType and returns UILevelConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate UILevelConfigRef __Gen_Hotfix_Delegate802(System.Object p0, GUIType p1);
}
