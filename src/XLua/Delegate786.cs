/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TechnologyRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TechnologyRef __Gen_Hotfix_Delegate786(System.Object p0, System.Int32 p1);
}
