/*
 * xLua hotfix delegate type that takes an object and a TaskType and returns an Int32.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Int32 __Gen_Hotfix_Delegate781(System.Object p0, TaskType p1);
}
