/*
 * xLua hotfix delegate type that takes only an AlertAreaType, with no object parameter, and
 * returns a UnityEngine Texture.
 */
namespace XLua
{
	using UnityEngine;


    [HotfixDelegate]
    public delegate Texture __Gen_Hotfix_Delegate79(AlertAreaType p0);
}
