/*
 * xLua hotfix delegate type that takes an object and a Boolean and returns a List of
 * DungenrewardRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<DungenrewardRef> __Gen_Hotfix_Delegate659(System.Object p0, System.Boolean p1);
}
