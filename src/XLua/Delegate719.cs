/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns NewGuideRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate NewGuideRef __Gen_Hotfix_Delegate719(System.Object p0, System.Int32 p1);
}
