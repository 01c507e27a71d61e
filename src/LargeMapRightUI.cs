/*
 * Displays one map object's icon, type name and name in the world map's right panel and remembers
 * which object it shows. CreateNew loads the prefab, parents it, resets its local transform,
 * ensures the component exists, then fills it through SetData.
 */
using UnityEngine;

/// <summary>
/// 世界地图右边的信息
/// </summary>
public class LargeMapRightUI : MonoBehaviour
{

    /// <summary>
    /// 图标
    /// </summary>
    public UISprite icon;

    /// <summary>
    /// 类型名称
    /// </summary>
    public UILabel typeName;

    /// <summary>
    /// NPC出身的NPC名字。
    /// </summary>
    public UILabel npcName;

    /// <summary>
    /// 点击的Info
    /// </summary>
    protected MapInterActiveObjectInfo info;
    /// <summary>
    /// Returns the object last passed to SetData, or null before any call.
    /// </summary>
    public MapInterActiveObjectInfo Info
    {
        get
        {
            return info;
        }
    }


    void Awake()
    {

    }

    public void SetData(MapInterActiveObjectInfo _info)
    {
        icon.spriteName = _info.iconName;

        npcName.text = "[b]" + _info.name;

        typeName.text = "[b]" + _info.typeName;

        info = _info;
    }


    public static LargeMapRightUI CreateNew(MapInterActiveObjectInfo _info, Transform _parent)
    {
        GameObject tmpObj = null;
        Object tmpRes = exResources.GetResource(ResourceType.GUI, "Scene_map/Single_sceneObj");
        tmpObj = Instantiate(tmpRes) as GameObject;
        // Parenting comes before the local position and scale resets, so those values are relative
        // to _parent.
        tmpObj.transform.parent = _parent;
        tmpRes = null;

        tmpObj.SetActive(true);

        tmpObj.transform.localPosition = Vector3.zero;
        tmpObj.transform.localScale = Vector3.one;

        LargeMapRightUI obj = tmpObj.GetComponent<LargeMapRightUI>();
        // The component is added if the loaded prefab lacks it, so CreateNew always returns a
        // usable instance.
        if (obj == null)
        {
            obj = tmpObj.AddComponent<LargeMapRightUI>();
        }

        obj.SetData(_info);
        return obj;
    }

}
