/*
 * Lists the time-limited bags in a grid along with their sale period. Awake requests the data from
 * the server. Refresh runs each time the activity manager raises OnLimitBagDataEvent: it copies
 * the manager's dictionary into a list sorted by bagId and maps that list onto reusable row
 * objects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//限时专享礼包
public class TimeLimitBagWnd : GUIBase
{
    public UIGrid grid;
    public FullServiceTimeBagUI prefab;
    public UILabel timeLab;

    private Dictionary<int, FullServiceTimeBagUI> allItems = new Dictionary<int, FullServiceTimeBagUI>();
    protected List<TimeLimitBagData> timeLimitList = new List<TimeLimitBagData>();

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        GameCenter.gmActivityMng.C2S_RequestTimeLimitData();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if(_bind)
        {
            GameCenter.gmActivityMng.OnLimitBagDataEvent += Refresh;
        }
        else
        {
            GameCenter.gmActivityMng.OnLimitBagDataEvent -= Refresh;
        }
    }

    private void Refresh()
    {
        if(timeLab != null)
        {
            // Both ends of the period come from the activity manager and are joined as "start ~
            // end" day strings.
            timeLab.text = TimeStamp.TimeToDayString(GameCenter.gmActivityMng.LimitBagStartTime) +
                                                " ~ " + TimeStamp.TimeToDayString(GameCenter.gmActivityMng.LimitBagEndTime);
        }

        FDictionary dic = GameCenter.gmActivityMng.LimitBagDic;
        timeLimitList.Clear();
        foreach (object Key in dic.Keys)
        {
            // The as cast yields null for values of any other type, and the comparer logs those as
            // errors.
            timeLimitList.Add(dic[Key] as TimeLimitBagData);
            timeLimitList.Sort(TimeLimitBagCompare.Instance);
        }
        
        for (int i = 0; i < timeLimitList.Count; i++)
        {
            // Rows are keyed by list index and created only for new indices, so a longer list
            // grows the pool and a shorter one reuses it.
            if (!allItems.ContainsKey(i))
            {
                FullServiceTimeBagUI item = CreateNew(grid.transform);
                item.BagSetData(timeLimitList[i]);
                allItems.Add(i, item);
            }
            else
            {
                allItems[i].BagSetData(timeLimitList[i]);
                allItems[i].gameObject.SetActive(true);
            }
        }

        // Hides rows past the new count: with five pooled rows and three bags, indices 3 and 4 are
        // deactivated. The loop stops at the first missing key.
        for (int i = timeLimitList.Count; allItems.ContainsKey(i); i++)
        {
            allItems[i].gameObject.SetActive(false);
        }

        if (grid != null)
        {
            grid.Reposition();
        }
    }

    //创建一个新物体
    public FullServiceTimeBagUI CreateNew(Transform _parent)
    {
        FullServiceTimeBagUI item = GameObject.Instantiate(prefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);

        return item;
    }
}
