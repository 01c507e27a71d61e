/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns StarPropertyRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate StarPropertyRef __Gen_Hotfix_Delegate777(System.Object p0, System.Int32 p1);
}
