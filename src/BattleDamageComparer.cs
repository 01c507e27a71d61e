/*
 * Orders BattleFieldInfo entries by DamageRank, lowest first, through one shared, lazily created
 * instance; a null entry logs an error and compares as equal.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleDamageComparer : IComparer<BattleFieldInfo>
{
    static BattleDamageComparer instance;

    public static BattleDamageComparer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BattleDamageComparer();
            }
            return instance;
        }
    }

    public int Compare(BattleFieldInfo _x, BattleFieldInfo _y)
    {
        if (_x == null || _y == null)
        {
            Debug.LogError("排序列表中存在空数据,比较失败!");
            return 0;
        }
        else if (_y != null && _x != null)
        {
            // Ranks 1 and 3 give -1, so rank 1 sorts first; equal ranks return 0, with no further
            // tie-break.
            int flag = _x.DamageRank.CompareTo(_y.DamageRank);
            if (flag != 0)
            {
                return flag;
            }
            return flag;
        }

        return 0;
    }
}
