/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns TextReplaceConfigRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate TextReplaceConfigRef __Gen_Hotfix_Delegate795(System.Object p0, System.Int32 p1);
}
