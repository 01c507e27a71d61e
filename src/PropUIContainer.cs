/*
 * Keeps a pool of PropUI rows under this object, one per PropSinger. AddProperty copies the list,
 * and RefreshItems reuses existing rows, creates missing ones from a GUI prefab, fills each one
 * and destroys extras before the grid repositions. Each new row reports toggle clicks to
 * CheckedAll, which refuses to let every row be protected. OnProtectEvent tells listeners that the
 * protected set may have changed.
 */
using System.Collections.Generic;
using UnityEngine;

public class PropUIContainer : MonoBehaviour
{
	[HideInInspector]
	public List<PropSinger> propList;
	
	public UIGrid grid;

    protected static Object propPrefab = null;

    /// <summary>
    /// Rows in display order; after a refresh, index i shows propList[i].
    /// </summary>
    List<PropUI> curPropObj;
    public System.Action OnProtectEvent;

    public PropUIContainer()
    {
        propList = new List<PropSinger>();
        curPropObj = new List<PropUI>();
    }
    // Use this for initialization
    void Start()
    {
    }

    public void AddProperty(List<PropSinger> proList)
    {
        // Copies the caller's list rather than keeping it; a null list clears all rows.
        propList.Clear();

        if (proList != null)
        {
            foreach (PropSinger _pro in proList)
            {
                propList.Add(_pro);
            }
        }

        RefreshItems();
    }
    public void RefreshItems()
    {
        if (propPrefab == null)
        {
            // Loaded on demand and set back to null after the loop, so each refresh loads it
            // again.
            propPrefab = exResources.GetResource(ResourceType.GUI, "Hero_infors/UIset_New");
        }

        if (propPrefab == null)
        {
            Debug.LogError("找不到预制：Hero_infors/UIset_New");
            return;
        }


        for (int i = 0; i < propList.Count; i++)
        {
            if (curPropObj.Count <= i)
            {
                GameObject item = Instantiate(propPrefab) as GameObject;
                Transform po = this.gameObject.transform;
                item.transform.parent = po;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                PropUI _pro = item.GetComponent<PropUI>();
                // Subscribed once per row at creation; reused rows keep that single subscription.
                _pro.OnSelectEvent += CheckedAll;
                curPropObj.Add(_pro);
            }
            curPropObj[i].FillInfo(propList[i]);
        }

        propPrefab = null;

        // Runs Count minus propList.Count times, each time removing the item at index
        // propList.Count: with 5 rows and 3 props, index 3 is removed twice.
        for (int i = curPropObj.Count, j = propList.Count; j < i; j++)
        {
            GameObject item = (curPropObj[propList.Count]).gameObject;
            curPropObj.RemoveAt(propList.Count);
            Destroy(item);
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }




    //是否可以全选了
    public void CheckedAll(PropUI _item)
    {
        bool checkAll = false;

        // checkAll ends true if any row is still unprotected.
        for (int i = 0; i < curPropObj.Count; i++)
        {
            if (curPropObj[i].protectTog.value == false)
            {
                checkAll = true;
            }
        }
        // When every row is protected, the clicked toggle is unset and a client message is shown,
        // so at least one row stays unprotected.
        if (checkAll == false)
        {
            _item.protectTog.value = false;
            GameCenter.messageMng.AddClientMsg(20);
        }
        if (OnProtectEvent != null)
            OnProtectEvent();
    }


    /// <summary>
    /// Returns the PropIDs of protected rows in display order.
    /// </summary>
    public List<int> GetHadLockProp()
    {
        List<int> tempPro = new List<int>();

        for (int i = 0; i < curPropObj.Count; i++)
        {
            if (curPropObj[i].protectTog.value == true)
            {
                tempPro.Add(curPropObj[i].PropID);
            }
        }
        return tempPro;
    }

    protected void SetToggleIsNoSelect()
    {
        for (int i = 0; i < curPropObj.Count; i++)
        {
            if (curPropObj[i] != null && curPropObj[i].protectTog.value == true)
            {
                curPropObj[i].protectTog.value = false;
            }
        }
        if (OnProtectEvent != null)
            OnProtectEvent();
    }
}

public class PropSinger
{
    public int ID;
    public int ReID;
    public float rate;
    public int state;
    public PropSinger(int _id, float _rate, int _state, int _reID)
    {
        ID = _id;
        rate = _rate;
        state = _state;
        ReID = _reID;
    }
}
