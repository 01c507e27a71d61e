/*
 * xLua hotfix delegate type that takes an object and an Int32 and returns PetRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate PetRef __Gen_Hotfix_Delegate727(System.Object p0, System.Int32 p1);
}
