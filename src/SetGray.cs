/*
 * Switches the gray mode of the UISpriteEx on fatherUI and on each direct child that has one,
 * using mode 1 for gray and 0 otherwise.
 */
using UnityEngine;


public class SetGray : MonoBehaviour
{
    public GameObject fatherUI;

    public void SetUIGray(bool _isGray)
    {
        for (int j = 0; j < fatherUI.transform.childCount; j++)
        {
            // This runs inside the loop, so fatherUI changes only when it has at least one child,
            // and it must carry a UISpriteEx.
            fatherUI.GetComponent<UISpriteEx>().IsGray = (UISpriteEx.ColorGray)(_isGray?1:0);

            Transform childTran = fatherUI.transform.GetChild(j);
            UISpriteEx spt = childTran.GetComponent<UISpriteEx>();
            if (spt != null)
            {
                spt.IsGray = (UISpriteEx.ColorGray)(_isGray ? 1 : 0);
            }
        }
    }
}
