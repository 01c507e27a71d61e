/*
 * xLua hotfix delegate type that takes two objects and returns a List of VersionAsset.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<VersionAsset> __Gen_Hotfix_Delegate72(System.Object p0, System.Object p1);
}
