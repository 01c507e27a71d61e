/*
 * Shows one pet collection entry: a description, progress toward a configured pet count, and the
 * first bonus attribute with its value. CreateItem builds an entry from a GUI prefab under a
 * parent, then FillData fills it from a server record through the config lookup for its config_id.
 */
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 收集项
/// </summary>
public class CollectItem : MonoBehaviour
{
    public UILabel collectName;
    public UILabel propType;
    public UILabel propValue;
    public UISlider collectSlider;
    public UILabel collectNum;

    public void FillData(pet_coll_info data)
    {
        PetCollectRef cr = ConfigMng.Instance.GetPetCollectRef((int)data.config_id);
        collectName.text = cr.des;
        // Progress is capped at the configured total: with 3 of 5 the slider reads 0.6 and the
        // text 3/5, while 7 of 5 gives 1 and 5/5.
        if (data.coll_num < cr.petNum)
        {
            collectSlider.value = data.coll_num / (float)cr.petNum;
            collectNum.text = "[b]" + data.coll_num + "/" + cr.petNum;
        }
        else
        {
            collectSlider.value = 1;
            collectNum.text = "[b]" + cr.petNum + "/" + cr.petNum;
        }
        
        // Only the first entry of PropList is shown, its skillId cast to an attribute tag for the
        // name lookup.
        propType.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName((ActorPropertyTag)cr.PropList[0].skillId);
        propValue.text = "[b]" + cr.PropList[0].skillNum; 
    }

    /// <summary>
    /// Returns null when parent is null. Otherwise the instance is activated and attached with
    /// worldPositionStays false so it keeps its prefab-local layout, and a CollectItem already on
    /// the prefab is reused before one is added.
    /// </summary>
    public static CollectItem CreateItem(Transform parent)
    {
        if (parent != null)
        {
            GameObject obj = Instantiate(exResources.GetResource(ResourceType.GUI, "Pet_wnd/Shadow") as GameObject);
            if (!obj.activeSelf)
            {
                obj.SetActive(true);
            }

            obj.transform.SetParent(parent, false);
            if (obj.GetComponent<CollectItem>() != null)
            {
                return obj.GetComponent<CollectItem>();
            }
            else
            {
                return obj.AddComponent<CollectItem>();
            }
        }
        else
        {
            return null;
        }
    }

}
