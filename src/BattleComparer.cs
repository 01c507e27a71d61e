/*
 * Orders BattleFieldInfo entries for sorting: higher BattleState first, then lower ID first among
 * equal states, through one shared, lazily created instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleComparer : IComparer<BattleFieldInfo>
{
    static BattleComparer instance;

    public static BattleComparer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BattleComparer();
            }
            return instance;
        }
    }

    public int Compare(BattleFieldInfo _x, BattleFieldInfo _y)
    {
        if (_x == null || _y == null)
        {
            Debug.LogError("排序列表中存在空数据,比较失败!");
            // A null entry logs an error and counts as equal, so the sort goes on without
            // throwing.
            return 0;
        }
        else if (_y != null && _x != null)
        {
            // The arguments are swapped to sort in descending order: x state 3 and y state 1 give
            // 1.CompareTo(3) = -1, so x sorts first.
            int flag = _y.BattleState.CompareTo(_x.BattleState);
            if (flag != 0)
            {
                return flag;
            }

            //按照 ID判断 升序排列
            flag = _x.ID.CompareTo(_y.ID);
            if (flag != 0)
            {
                return flag;
            }

            return flag;
        }

        return 0;
    }
}
