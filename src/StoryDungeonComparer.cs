/*
 * Sorts StoryDungeonInfo entries by ascending id through one lazily created shared comparer; a
 * null on either side is logged as an error and counted as equal.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryDungeonComparer : IComparer<StoryDungeonInfo>
{
    private static StoryDungeonComparer instance;
    public static StoryDungeonComparer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new StoryDungeonComparer();
            }
            return instance;
        }
    }

    public int Compare(StoryDungeonInfo _x, StoryDungeonInfo _y)
    {
        if (_x == null || _y == null)
        {
            Debug.LogError("排序列表中存在空数据,比较失败!");
            return 0;
        }
        else
        {
            if (_y != null && _x != null)
            {
                // CompareTo returns a negative, zero or positive value, so ids 3 and 7 give a
                // negative result and 3 sorts first.
                int _result = _x.id.CompareTo(_y.id);
                if (_result != 0)
                {                  
                    return _result;
                }

                return _result;
            }
            else
            {
                return 0;
            }
        }
    }
}
