/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns UseLimitRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate UseLimitRef __Gen_Hotfix_Delegate805(System.Object p0, System.Int32 p1);
}
