/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns CarnivalWarfareRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate CarnivalWarfareRef __Gen_Hotfix_Delegate648(System.Object p0, System.Int32 p1);
}
