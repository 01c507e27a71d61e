/*
 * xLua hotfix delegate type that takes two objects and returns UILabelTranslationProp.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate UILabelTranslationProp __Gen_Hotfix_Delegate804(System.Object p0, System.Object p1);
}
