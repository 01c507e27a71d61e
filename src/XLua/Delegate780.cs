/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns a List of TaskStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<TaskStepRef> __Gen_Hotfix_Delegate780(System.Object p0, System.Int32 p1);
}
