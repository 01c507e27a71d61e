/*
 * xLua hotfix delegate type that takes only an object and returns a List of NewGuideRef.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<NewGuideRef> __Gen_Hotfix_Delegate720(System.Object p0);
}
