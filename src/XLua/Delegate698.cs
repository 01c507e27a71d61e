/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns ImproveRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate ImproveRef __Gen_Hotfix_Delegate698(System.Object p0, System.Int32 p1);
}
