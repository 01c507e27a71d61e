/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns DonationRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate DonationRef __Gen_Hotfix_Delegate664(System.Object p0, System.Int32 p1);
}
