/*
 * Keeps a pool of PropUpUI rows under this object, one per ProperSinger. Both Add methods copy the
 * given list and refresh. The numeric path passes the stored slot to each row's FillInfo; the
 * string path calls FillStringInfo. Both refreshes reuse existing rows, create missing ones from
 * the same GUI prefab, destroy extras and reposition the grid. Because rows are reused, a row
 * keeps its previous entry, which lets it play its effect when a value rises between refreshes.
 */
using System.Collections.Generic;
using UnityEngine;

public class PropUpUIContainer : MonoBehaviour
{
    [HideInInspector]
    public List<ProperSinger> propertyList;

    public UIGrid grid;

    protected static Object propertyPrefab = null;

    List<PropUpUI> curPropObj;
    /// <summary>
    /// Slot from the latest AddProperty; AddPropertyWithString leaves it unchanged.
    /// </summary>
    int Solt;

    public PropUpUIContainer()
    {
        propertyList = new List<ProperSinger>();
        curPropObj = new List<PropUpUI>();
    }
    // Use this for initialization
    void Start()
    {
    }

    public void AddProperty(List<ProperSinger> proList, int slot = 0)
    {
        // A null list clears every row on refresh.
        propertyList.Clear();
        Solt = slot;
        if (proList != null)
        {
            foreach (ProperSinger _pro in proList)
            {
                propertyList.Add(_pro);
            }
        }
        RefreshItems();
    }

    public void AddPropertyWithString(List<ProperSinger> proList)
    {
        propertyList.Clear();

        if (proList != null)
        {
            foreach (ProperSinger _pro in proList)
            {
                propertyList.Add(_pro);
            }
        }
        RefreshItemsWithString();
    }

    public void RefreshItems()
    {
        if (propertyPrefab == null)
        {
            // Loaded on demand and reset to null after the loop, so each refresh loads it again.
            propertyPrefab = exResources.GetResource(ResourceType.GUI,"Hero_infors/propAssets_New");
        }

        if (propertyPrefab == null)
        {
            Debug.LogError("找不到预制：Hero_infors/propAssets_New");
            return;
        }

        for (int i = 0; i < propertyList.Count; i++)
        {
            if (curPropObj.Count <= i)
            {
                GameObject item = Instantiate(propertyPrefab) as GameObject;
                Transform po = this.gameObject.transform;
                item.transform.parent = po;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                PropUpUI _pro = item.GetComponent<PropUpUI>();
                curPropObj.Add(_pro);
            }
            // Every row receives the same slot.
            curPropObj[i].FillInfo(propertyList[i], Solt);
        }
        propertyPrefab = null;

        // Removes Count minus propertyList.Count rows at index propertyList.Count: with 4 rows and
        // 1 entry, index 1 is removed three times.
        for (int i = curPropObj.Count, j = propertyList.Count; j < i; j++)
        {
            GameObject item = (curPropObj[propertyList.Count]).gameObject;
            curPropObj.RemoveAt(propertyList.Count);
            Destroy(item);
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }


    /// <summary>
    /// Same pooling as RefreshItems, but fills rows with string values and passes no slot, so no
    /// effect is played.
    /// </summary>
    public void RefreshItemsWithString()
    {
        if (propertyPrefab == null)
        {
            propertyPrefab = exResources.GetResource(ResourceType.GUI,"Hero_infors/propAssets_New");
        }

        if (propertyPrefab == null)
        {
            Debug.LogError("找不到预制：Hero_infors/propAssets_New");
            return;
        }

        for (int i = 0; i < propertyList.Count; i++)
        {
            if (curPropObj.Count <= i)
            {
                GameObject item = Instantiate(propertyPrefab) as GameObject;
                Transform po = this.gameObject.transform;
                item.transform.parent = po;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                PropUpUI _pro = item.GetComponent<PropUpUI>();
                curPropObj.Add(_pro);
            }
            curPropObj[i].FillStringInfo(propertyList[i]);
        }
        propertyPrefab = null;

        for (int i = curPropObj.Count, j = propertyList.Count; j < i; j++)
        {
            GameObject item = (curPropObj[propertyList.Count]).gameObject;
            curPropObj.RemoveAt(propertyList.Count);
            Destroy(item);
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}

/// <summary>
/// One display entry: numeric before and after values for FillInfo, or two strings for
/// FillStringInfo; each constructor fills only one pair.
/// </summary>
public class ProperSinger
{
    public ActorPropertyTag tag;
    public int before;
    public int after;
    public string valueOne;
    public string valueTwo;
    public ProperSinger()
    {

    }
    /// <summary>
    /// Pass a negative after to hide the change marker.
    /// </summary>
    public ProperSinger(ActorPropertyTag _tag, int _before, int _after)
    {
        tag = _tag;
        before = _before;
        after = _after;
    }
    public ProperSinger(ActorPropertyTag _tag, string _value1, string _value2)
    {
        tag = _tag;
        valueOne = _value1;
        valueTwo = _value2;
    }

}
