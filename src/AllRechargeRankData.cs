/*
 * Plain data holder for one recharge ranking entry: its index, rank text, amount, role name and
 * two item lists.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;

public class AllRechargeRankData
{
    public int indexId;
    public string rank;
    public int money;
    public string roleName;
    public List<ItemValue> items = new List<ItemValue>();
    public List<ItemValue> itemsAll = new List<ItemValue>();
}
