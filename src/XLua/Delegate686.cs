/*
 * xLua hotfix delegate type that takes only an object and returns a Dictionary from Int32 to
 * GrowthConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, GrowthConfigRef> __Gen_Hotfix_Delegate686(System.Object p0);
}
