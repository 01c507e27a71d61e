/*
 * xLua hotfix delegate type with no return value that takes an object, a TaskDataType and a
 * TaskType.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate65(System.Object p0, TaskDataType p1, TaskType p2);
}
