/*
 * xLua hotfix delegate type that takes only an object and returns a List of TitlesRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<TitlesRef> __Gen_Hotfix_Delegate784(System.Object p0);
}
