/*
 * Orders RelicInfo entries by ascending ID for OPCRelicSub's list, using one lazily created shared
 * instance. Null entries are logged and treated as equal. Equal IDs return 0, so List.Sort may
 * place them in any order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OpcRelicComparer : IComparer<RelicInfo>
{
    private static OpcRelicComparer instance;

    public static OpcRelicComparer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new OpcRelicComparer();
            }
            return instance;
        }
    }

    public int Compare(RelicInfo _x, RelicInfo _y)
    {
        if (_x == null || _y == null)
        {
            Debug.LogError("排序列表中存在空数据,比较失败!");
            return 0;
        }
        if (_y != null && _x != null)
        {
            int num = _x.ID.CompareTo(_y.ID);
            if (num != 0)
            {
                return num;
            }
            return num;
        }
        return 0;
    }
}
