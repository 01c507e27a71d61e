/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns MailRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate MailRef __Gen_Hotfix_Delegate706(System.Object p0, System.Int32 p1);
}
