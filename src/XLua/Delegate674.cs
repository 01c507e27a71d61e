/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns FlyPointRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate FlyPointRef __Gen_Hotfix_Delegate674(System.Object p0, System.Int32 p1);
}
