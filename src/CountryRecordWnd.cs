/*
 * Record tab of the country war window. On Awake it requests the record list. Each
 * OnGetCountryRecordEvent then redraws reused CountryRecordItem rows from MyCampInfo.RecordList.
 */
using System.Collections.Generic;
using UnityEngine;

public class CountryRecordWnd : SubWnd
{
    public UIGrid uiFather;

    Dictionary<int, CountryRecordItem> allItems = new Dictionary<int, CountryRecordItem>();

    void Awake()
    {
        GameCenter.campMng.C2S_AskRecord();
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
        if (_bind)
        {
            GameCenter.campMng.OnGetCountryRecordEvent += Refresh;
        }
        else
        {
            GameCenter.campMng.OnGetCountryRecordEvent -= Refresh;
        }
    }

    /// <summary>
    /// Rows are keyed by index and only ever grow in number. All rows are hidden, then the first
    /// RecordList.Count rows are refilled or created and shown, and the rest stay hidden. With 4
    /// cached rows and 6 records, rows 0–3 are refilled and rows 4–5 are created.
    /// </summary>
    private void Refresh()
    {
        CampInfo _info = GameCenter.campMng.MyCampInfo;
        //先全部隐藏
        for (int i = 0; i < allItems.Count; ++i)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < _info.RecordList.Count; ++i)
        {
            if (!allItems.ContainsKey(i))
            {
                CountryRecordItem _item = CountryRecordItem.CreateNew(uiFather.transform);
                _item.SetData(_info.RecordList[i]);
                allItems[i] = _item;
            }
            else
            {
                allItems[i].SetData(_info.RecordList[i]);
            }
            allItems[i].gameObject.SetActive(true);
        }
        uiFather.Reposition();
    }
}
