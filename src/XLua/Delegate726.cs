/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns BubbleRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate BubbleRef __Gen_Hotfix_Delegate726(System.Object p0, System.Int32 p1);
}
