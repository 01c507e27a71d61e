/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from String to
 * VersionAsset.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.String, VersionAsset> __Gen_Hotfix_Delegate73(System.Object p0);
}
