/*
 * xLua hotfix delegate type that takes an object, an Int32 and an EntourageTalkType and returns
 * EntourageTalkStepRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate EntourageTalkStepRef __Gen_Hotfix_Delegate670(System.Object p0, System.Int32 p1, EntourageTalkType p2);
}
