/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns SourceRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate SourceRef __Gen_Hotfix_Delegate713(System.Object p0, System.Int32 p1);
}
