/*
 * xLua hotfix delegate type that takes two objects and returns a Dictionary from String to
 * VersionAsset.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.String, VersionAsset> __Gen_Hotfix_Delegate71(System.Object p0, System.Object p1);
}
