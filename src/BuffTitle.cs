/*
 * Fills one icon in the top buff row from a BuffInfo: it sets the sprite and shows the positive or
 * negative marker, skipping any reference that is not assigned.
 */
using UnityEngine;

public class BuffTitle : MonoBehaviour
{
    /// <summary>
    /// Buff题图
    /// </summary>
    public UISprite buffIcon;

    /// <summary>
    /// 增益标签
    /// </summary>
    public GameObject advBuff;

    /// <summary>
    /// 减益标签
    /// </summary>
    public GameObject deBuff;

    public void FillBuff(BuffInfo info)
    {
        if (advBuff != null)
        {
            // The two markers get opposite values, so when both are assigned exactly one is
            // visible.
            advBuff.SetActive(info.Positive);
        }
        if (deBuff != null)
        {
            deBuff.SetActive(!info.Positive);
        }
        if (buffIcon != null)
        {
            buffIcon.spriteName = info.IconName;
        }
    }
}
