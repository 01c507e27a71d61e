/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PetCollectRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PetCollectRef __Gen_Hotfix_Delegate729(System.Object p0, System.Int32 p1);
}
