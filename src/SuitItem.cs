/*
 * List entry for one costume suit. SetData fills both name labels, works out whether the suit's
 * costume, pet and mount are all in use, and routes clicks on the entry to the caller's callback
 * with the suit data. CreateNew instantiates the prefab under a parent.
 */
using System;
using UnityEngine;

public class SuitItem : MonoBehaviour
{
    public UILabel suitName;
    public UILabel suitname;
    public GameObject checkMark;
    public GameObject isUse;

    /// <summary>
    /// Static, so it is shared by every instance; each CreateNew call overwrites it with its own
    /// id.
    /// </summary>
    public static int ID;
    public int configID;
    /// <summary>
    /// Whether the suit's costume, pet and mount, in that order, are in use; isUse is shown only
    /// when all three are true.
    /// </summary>
    bool frist;
    bool second;
    bool three;
    void Awake()
    {
        if (suitName == null)
        {
            Debug.LogError("suitName丢失");
        }
        if (suitname == null)
        {
            Debug.LogError("suitname丢失");
        }
        if (checkMark == null)
        {
            Debug.LogError("checkMark丢失");
        }
        if (isUse == null)
        {
            Debug.LogError("isUse丢失");
        }
    }
    public void SetData(DressSuitRef data, Action<DressSuitRef> callback)
    {
        configID = data.dressId;
        if (isUse != null)
        {
            isUse.SetActive(false);
        }

        if (suitName != null)
        {
            suitName.text = "[b]" + data.dressName;
        }
        if (suitname != null)
        {
            suitname.text = "[b]" + data.dressName;
        }
        if (checkMark != null)
        {
            checkMark.SetActive(true);
        }

        // If a manager's collection is null, the matching flag keeps whatever value it had from an
        // earlier SetData call.
        if (GameCenter.fashionMng.FashionDic != null)
        {
            FashionInfo fashionInfo = GameCenter.fashionMng.FashionDic[data.dressId] as FashionInfo;
            if (fashionInfo != null)
            {
                frist = fashionInfo.isWear;
            }
            else
            {
                frist = false;
            }
        }
        if (GameCenter.petMng.PetDic != null)
        {
            PetInfo petInfo = GameCenter.petMng.PetDic[data.petId] as PetInfo;
            if (petInfo != null)
            {
                second = petInfo.IsUsing;
            }
            else
            {
                second = false;
            }
        }
        if (GameCenter.mountMng.CurMountInfo !=null)
        {
            MountInfo mountInfo = GameCenter.mountMng.MountDic[data.mountid] as MountInfo;
            // The mount counts as in use only when the suit's mount id equals the manager's
            // CurUse.
            three = data.mountid == GameCenter.mountMng.CurUse;
        }

        if (frist && second && three)
        {
            isUse.SetActive(true);
        }

        // The handler captures this call's data and callback, so each SetData call replaces the
        // previous click target.
        UIEventListener.Get(gameObject).onClick = delegate (GameObject x)
        {
            if (callback != null)
            {
                callback(data);
            }

        };
    }
    public static SuitItem CreateNew(Transform parent, int id)
    {
        ID = id;
        GameObject go = GameObject.Instantiate(exResources.GetResource(ResourceType.GUI, "Fitting_room/Single_Suit")) as GameObject;
        // Passing false keeps the prefab's local transform values, which are then reset so the
        // item sits at the parent's origin at unit scale.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        SuitItem item = go.GetComponent<SuitItem>();
        if (item == null)
        {
            item = go.AddComponent<SuitItem>();
        }
        return item;

    }
}
