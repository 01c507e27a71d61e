/*
 * Builds and fills one sword-panel row for a relic: its icon and name, plus either its activation
 * stat (when owned) or a not-obtained marker. The window creates one row per relic under its grid
 * and calls SetDate again on each refresh.
 */
using UnityEngine;
using XLua;
public class NSwordPropItem : MonoBehaviour
{
    public static NSwordPropItem CreateItem(Transform parent)
    {
        GameObject temp = Instantiate(exResources.GetResource(ResourceType.GUI,
    "Relic/Single_shuxing")) as GameObject;
        // Passing false keeps the prefab's local layout under the new parent.
        temp.transform.SetParent(parent, false);
        NSwordPropItem tempItem = temp.GetComponent<NSwordPropItem>();
        if (tempItem != null)
        {
            return tempItem;
        }
        // A component added here has no label references assigned, so SetDate's guard makes it do
        // nothing.
        return temp.AddComponent<NSwordPropItem>();
    }
    public UISprite pic;
    public UILabel relicName;
    public UILabel activeProp;
    public GameObject notGet;


    public void SetDate(RelicInfo info)
    {
        if (pic != null && notGet != null && activeProp != null&&relicName!=null)
        {
            relicName.text = info.Name;
            // The not-obtained marker is hidden first and shown again only for unowned relics.
            notGet.SetActive(false);
            pic.spriteName = info.RelicIconName;
            if (info.ServerHasGot)
            {
                activeProp.gameObject.SetActive(true);
                for (int i = 0; i < info.actProp.Count; i++)
                {
                    // The stat grows with the sword level, e.g. base 5, growth 2 at level 4 shows
                    // +13.
                    activeProp.text = ConfigMng.Instance.GetAttributeTypeName(info.actProp[i].tag) + "+" + (info.actProp[i].baseValue + info.actProp[i].growsValue * GameCenter.relicMng.RubbishSwordLev);
                }
            }
            else
            {
                activeProp.gameObject.SetActive(false);
                notGet.SetActive(true);
            }
        }
    }
}
