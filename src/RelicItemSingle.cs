/*
 * Fills one relic row: a texture loaded by the relic's picture name, its name and its server
 * level; ShowActive toggles the active marker on its own.
 */
using UnityEngine;

public class RelicItemSingle : MonoBehaviour 
{
    public UITexture relicIcon;
    public UILabel relicName;
    public UILabel relicLv;
    public GameObject activeObj;

    void Start()
    {
        
    }

    public void FillInfo(RelicInfo _info)
    {
        if (relicIcon != null)
        {
            // When the texture is not found, an error is logged and the previous texture stays in
            // place.
            Texture picTexture = exResources.GetResource(ResourceType.TEXTURE, _info.RelicPic) as Texture;
            if (null != picTexture)
            {
                relicIcon.mainTexture = picTexture;
                picTexture = null;
            }
            else
            {
                Debug.LogError("找不到名为" + _info.RelicPic + "的图片预制");
            }
        }
        if (relicName != null)
        {
            relicName.text = _info.Name;
        }
        if (relicLv != null)
        {
            relicLv.text = _info.ServerLv.ToString();
        }
    }

    public void ShowActive(bool _bool)
    {
        if (activeObj != null)
            activeObj.SetActive(_bool);
    }
}
