/*
 * xLua hotfix delegate type that takes an object and an UpdateAssetStage.EventType and returns an
 * IEnumerator.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate74(System.Object p0, UpdateAssetStage.EventType p1);
}
