/*
 * List entry for one dress config: CreateNew instantiates the GUI prefab under a parent and
 * ensures a CosmeticItem component, and SetData fills name and icon, starts locked, and unlocks
 * with level and wear state when cosmeticMng holds an entry for the config id.
 */
using UnityEngine;

public class CosmeticItem : MonoBehaviour
{
    public UILabel nameLab;
    public UILabel levelLab;
    public UISprite icon;
    public GameObject lockIcon;
    public GameObject levelObj;
    public GameObject activeObj;
    /// <summary>
    /// Set only when cosmeticMng has an entry for the id; passed to the click callback.
    /// </summary>
    protected CosmeticInfo info;

    public void SetData(DressConfigRef _data, System.Action<CosmeticInfo, DressConfigRef> _callback)
    {
        levelObj.SetActive(false);
        lockIcon.SetActive(true);
        activeObj.SetActive(false);
        nameLab.text = "[b]" + _data.dressName;
        icon.spriteName = _data.dressIcon;
        if (GameCenter.cosmeticMng.CosmeticDic != null && GameCenter.cosmeticMng.CosmeticDic.ContainsKey(_data.id))
        {
            info = GameCenter.cosmeticMng.CosmeticDic[_data.id] as CosmeticInfo;
            if (info != null)
            {
                levelLab.text = "[b]" + info.CurLevel;
                levelObj.SetActive(true);
                lockIcon.SetActive(false);
                activeObj.SetActive(info.IsWear);
            }
        }
        // Assigning with = replaces any earlier handler, so calling SetData again rebinds the
        // click to the new data.
        UIEventListener.Get(this.gameObject).onClick =  delegate (GameObject x)
        {
            if (_callback != null)
            {
                _callback(info, _data);
            }
        };

    }

    public static CosmeticItem CreateNew(Transform _parent)
    {
        GameObject _item = null;
        UnityEngine.Object obj = exResources.GetResource(ResourceType.GUI, "Hero_infors/Single_titlebar");
        _item = GameObject.Instantiate(obj) as GameObject;
        _item.transform.parent = _parent;
        // Reset after parenting so the item sits at the parent's origin at unit scale.
        _item.transform.localPosition = Vector3.zero;
        _item.transform.localScale = Vector3.one;

        _item.SetActive(true);
        var component = _item.GetComponent<CosmeticItem>();
        if (component == null)
        {
            component = _item.AddComponent<CosmeticItem>();
        }
        return component;
    }

}
