/*
 * Shows one gem slot. With gem data it shows the icon and a level, name and attribute line, and
 * hides the lock. With null it hides the icon, shows the lock and clears the text. Unassigned
 * widgets are skipped.
 */
using UnityEngine;

public class MiniGem : MonoBehaviour
{
    public UISprite icon;
    public UILabel des;
    public GameObject lockicon;

    public void Refresh(GemInfo info)
	{
        if(info != null)
        {
            if(icon != null)
            {
                icon.gameObject.SetActive(true);
                icon.spriteName = info.Icon;
            }

            if(lockicon != null)
            {
                lockicon.SetActive(false);
            }            

            if(des != null)
            {
                // Level and name run together without a separator, then a line break, the
                // attribute's display name, a full-width colon and the value.
                des.text = "Lv"+ info.LV + info.Name + "\n" + ConfigMng.Instance.GetAttributeTypeRef(info.Property).stats + "：" + info.PropertyValue;
            }
        }
        else
        {

            if (icon != null)
            {
                icon.gameObject.SetActive(false);
            }

            if (lockicon != null)
            {
                lockicon.SetActive(true);
            }

            if (des != null)
            {
                des.text = string.Empty;
            }
        }
    }
}
