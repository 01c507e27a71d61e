/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns a List of FlyPointRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<FlyPointRef> __Gen_Hotfix_Delegate675(System.Object p0, System.Int32 p1);
}
