/*
 * Orders time-limited bag data by ascending bagId through one shared, lazily created instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class TimeLimitBagCompare : IComparer<TimeLimitBagData>
{
    //默认比较器
    private static TimeLimitBagCompare instance;
    public static TimeLimitBagCompare Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new TimeLimitBagCompare();
            }
            return instance;
        }
    }

    public int Compare(TimeLimitBagData x, TimeLimitBagData y)
    {
        // If either side is null, an error is logged and 0 is returned, so the pair counts as
        // equal and sorting continues.
        if (x != null && y != null)
        {
            int compareValue = x.bagId.CompareTo(y.bagId);

            //从小到大排列就是+ compareValue ， 由大到小--compareValue
            return compareValue;
        }
        else
        {
            Debug.LogError("比较数据为空，比较失败");
        }
        return 0;
    }
}
