/*
 * Turns a pt_gift_recharge_info_d304 packet into a gift-recharge snapshot: the activity window,
 * four running totals, and the packet's gifts split by type into four lists. Each gift lands in at
 * most one list.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;


public class GiftRechargeData : ActorData
{
    public int startTime;

    public int endTime;

    public int dayRecharge;

    public int daySpend;

    public int allRecharge;

    public int allSpend;

    public List<gift_des> dayRechargeList;

    public List<gift_des> daySpendList;

    public List<gift_des> allRechargeList;

    public List<gift_des> allSpendList;

    public GiftRechargeData(pt_gift_recharge_info_d304 _info)
    {
        dayRechargeList = new List<gift_des>();
        daySpendList = new List<gift_des>();
        allRechargeList = new List<gift_des>();
        allSpendList = new List<gift_des>();

        dayRechargeList.Clear();
        daySpendList.Clear();
        allRechargeList.Clear();
        allSpendList.Clear();

        this.startTime = (int)_info.startTime;

        this.endTime = (int)_info.endTime;

        this.dayRecharge = (int)_info.dayRecharge;

        this.daySpend = (int)_info.daySpend;

        this.allRecharge = (int)_info.allRecharge;

        this.allSpend = (int)_info.allSpend;


        // Type 0 goes to dayRechargeList, 1 to daySpendList, 2 to allRechargeList and 3 to
        // allSpendList; any other type is dropped. Example: types 0, 3, 5, 0 give two day-recharge
        // gifts and one all-spend gift, and the 5 is skipped. Order within each list follows the
        // packet.
        for (int i = 0; i < _info.gifts.Count; i++)
        {
            if (_info.gifts[i].type == 0)
            {
                dayRechargeList.Add(_info.gifts[i]);
            }
            else if (_info.gifts[i].type == 1)
            {
                daySpendList.Add(_info.gifts[i]);
            }
            else if (_info.gifts[i].type == 2)
            {
                allRechargeList.Add(_info.gifts[i]);
            }
            else if (_info.gifts[i].type == 3)
            {
                allSpendList.Add(_info.gifts[i]);
            }
        }
    }
}
