/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns StoreRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate StoreRef __Gen_Hotfix_Delegate768(System.Object p0, System.Int32 p1);
}
