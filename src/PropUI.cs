/*
 * Displays one random attribute row. FillInfo looks up the row's attribute config and writes its
 * colored name and scaled value. When a replacement ID is present, it also shows the replacement,
 * plays a copy of the effect, locks the protect toggle and shows an arrow comparing the two gs
 * scores. Clicking the toggle raises OnSelectEvent so the owning container can enforce its protect
 * limit.
 */
using UnityEngine;
using System;


public class PropUI : MonoBehaviour
{
    public UILabel proDesName;
    public UILabel proDesValue;//左下角滚动的
    public UILabel reDesName;
    public UILabel reDesValue;//右下角可替换的
    public UIToggle protectTog;

    /// <summary>
    /// Raised with this row whenever the protect toggle is clicked; the container subscribes when
    /// it creates the row.
    /// </summary>
    public System.Action<PropUI> OnSelectEvent;

    public bool protect = false;

   //直接操作active
    public GameObject up;
    public GameObject down;
    public GameObject effect;
    /// <summary>
    /// Config ID from the last FillInfo; stays 0 until a row is filled.
    /// </summary>
    private int propID = 0;


    public int PropID
    {
        get
        {
            return propID;
        }
    }

    void Start()
    {
        if (protectTog != null)
            UIEventListener.Get(protectTog.gameObject).onClick += Protect;
    }

    void Update()
    {

    }

    public void FillInfo(PropSinger _info)
    {
        propID = _info.ID;
        RandPropRef refPro = ConfigMng.Instance.GetRandPropRef(propID);
        // Returns early, leaving the widgets as they were, when the ID has no config entry.
        if (refPro == null)
            return;
        string dddName = ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)refPro.propType).stats;
        int itemQuality = refPro.quality;
        string itemColor = EquipmentInfo.ItemColorStr(itemQuality);
        // Text wrapped between the quality color string and "[-]" is colored by NGUI label markup.
        string itemName = itemColor + dddName + "[-]";

        if (proDesName != null)
        {
            proDesName.text = itemName;
        }

        if (proDesValue != null)
        {
            // The rate is a bonus fraction on top of the base value, truncated toward zero: base
            // 100 with rate 0.25 gives 125.
            proDesValue.text = itemColor + ((int)(refPro.propVal * _info.rate + refPro.propVal)) + "[-]";
        }
        



        // A ReID of 0 means there is no pending replacement.
        if (_info.ReID != 0)
        {

            if (effect != null)
            {
                // A fresh copy is spawned at the template's spot, so the template itself stays
                // inactive and can be copied again.
                GameObject go = Instantiate(effect);
                go.transform.parent = effect.transform.parent;
                go.transform.position = effect.transform.position;
                go.transform.localScale = effect.transform.localScale;
                go.SetActive(true);
            }

            // Turning off the collider stops clicks on the toggle while a replacement is shown;
            // the else branch turns it back on.
            protectTog.GetComponent<BoxCollider>().enabled = false;

            if (reDesName != null)
                reDesName.gameObject.SetActive(true);
            reDesValue.gameObject.SetActive(true);

            RandPropRef rePro = ConfigMng.Instance.GetRandPropRef(_info.ReID);
            string dddReName = ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)rePro.propType).stats;
            int itemReQuality = rePro.quality;
            string itemReColor = EquipmentInfo.ItemColorStr(itemReQuality);
            string itemReName = itemReColor + dddReName + "[-]";

            if (reDesName != null && reDesName != null)
            {
                reDesName.text = itemReName;
            }

            if (reDesValue != null)
            {
                // The replacement value uses the same rate as the current attribute.
                reDesValue.text = itemReColor + ((int)(rePro.propVal * _info.rate + rePro.propVal)) + "[-]";

            }


            // A higher gs on the replacement shows the up arrow, a lower one shows down, and equal
            // shows neither.
            if (rePro.gs > refPro.gs)
            {

                up.SetActive(true);
                down.SetActive(false);


            }
            else if (rePro.gs < refPro.gs)
            {
                up.SetActive(false);
                down.SetActive(true);

            }
            else
            {
                up.SetActive(false);
                down.SetActive(false);
            }
        }
        else
        {

            if (reDesName != null)
                reDesName.gameObject.SetActive(false);
            reDesValue.gameObject.SetActive(false);
            protectTog.GetComponent<BoxCollider>().enabled = true;
            up.SetActive(false);
            down.SetActive(false);

        }
    }

    /// <summary>
    /// Bound to the toggle's click in Start.
    /// </summary>
    void Protect(GameObject obj)
    {
        if (OnSelectEvent != null)
            OnSelectEvent(this);
    }


}
