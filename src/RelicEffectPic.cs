/*
 * Looks up a relic's configured picture by ID and puts it on the assigned texture, logging an
 * error with the picture name when the resource does not load as a Texture.
 */
using UnityEngine;
using XLua;

public class RelicEffectPic : MonoBehaviour
{
    public UITexture effectPic;


    public void EffectSetData(int _id)
    {
        if (effectPic != null)
        {
            // Nothing changes when the texture slot is unset or the ID has no config entry.
            RelicRef tempRef = ConfigMng.Instance.GetRelicRef(_id);
            if (tempRef != null)
            {
                Texture tex = exResources.GetResource(ResourceType.TEXTURE, tempRef.relicPic) as Texture;
                if (tex != null)
                {
                    effectPic.mainTexture = tex;
                    tex = null;
                }
                else
                {
                    Debug.LogError("找不到名为" + tempRef.relicPic + "的图片预制");
                }
            }
        }
    }
}
