/*
 * Sorts all-server recharge rank rows by indexId, smallest first, through one shared comparer
 * instance that is created on first use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AllRechargeRankCompare : IComparer<AllRechargeRankData>
{
    static AllRechargeRankCompare instance;

    public static AllRechargeRankCompare Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AllRechargeRankCompare();
            }
            return instance;
        }
    }

    //排序比较方法
    public int Compare(AllRechargeRankData x, AllRechargeRankData y)
    {
        // A null on either side logs an error and returns 0, so that pair counts as equal instead
        // of throwing.
        if (x != null && y != null)
        {
            int result;

            result = x.indexId.CompareTo(y.indexId); ;
            return result;
        }
        else
        {
            Debug.LogError("比较数据为空，比较失败");
            return 0;
        }
    }
}
