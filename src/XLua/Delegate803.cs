/*
 * xLua hotfix delegate type that takes an object and a SubGUIType and returns a GUIType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate GUIType __Gen_Hotfix_Delegate803(System.Object p0, SubGUIType p1);
}
