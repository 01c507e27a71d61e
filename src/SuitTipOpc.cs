/*
 * Lists each distinct suit in a player's equipment as a row in a table, and hides itself when the
 * display button is clicked. ShowSuitNow gathers suit ids, then reuses pooled SuitSingleOpc rows
 * or clones the template when more are needed, and repositions the table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SuitTipOpc : MonoBehaviour
{
    public UITable table;
    public SuitSingleOpc suitSingle;
    public GameObject displayBtn;

    /// <summary>
    /// Pooled rows that only grow; rows beyond the current suit count are hidden rather than
    /// destroyed.
    /// </summary>
    private List<SuitSingleOpc> suitSingleList = new List<SuitSingleOpc>();


    void Awake()
    {
        if(displayBtn != null)
        {
            UIEventListener.Get(displayBtn).onClick = DisplayThis;
        }
    }

    public void ShowSuitNow(PlayerBaseInfo info)
    {
        Dictionary<EquipSlot, EquipmentInfo> equipDic = info.EquipmentDictionary;
        List<int> suitIDList = new List<int>();
        foreach (var item in equipDic.Values)
        {
            // Suit id 0 is skipped and duplicates are dropped, so two pieces from one suit yield a
            // single row.
            if(!suitIDList.Contains(item.SuitID) && item.SuitID != 0)
            {
                suitIDList.Add(item.SuitID);
            }
        }
        // All rows are hidden first, so only those filled below end up visible.
        for (int i = 0;i< suitSingleList.Count;i++)
        {
            suitSingleList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < suitIDList.Count; i++)
        {
            if (suitSingleList.Count <= i)
            {
                GameObject obj = GameObject.Instantiate(suitSingle.gameObject);
                SuitSingleOpc sso = obj.GetComponent<SuitSingleOpc>();
                // Setting parent directly keeps the world transform, so local position and scale
                // are reset afterwards.
                obj.transform.parent = table.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                suitSingleList.Add(sso);
            }
            // Each row is shown again and filled with its suit id in collection order.
            suitSingleList[i].gameObject.SetActive(true);
            suitSingleList[i].ShowSuitUI(info, suitIDList[i]);
        }
        if (table != null)
        {
            table.Reposition();
        }

    }

    protected void DisplayThis(GameObject obj)
    {
        gameObject.SetActive(false);
    }


}
