/*
 * Drives the weekly and monthly recharge cards. Each card has a buy button, a receive button, an
 * already-received marker, an item display and a label. Awake wires the four clicks; OnOpen and
 * the manager events run RefreshWeek and RefreshMonth, which set what is visible from the reward
 * manager's Sort, Reward and Reach values. Buy clicks send a recharge request and disable the
 * button's collider for three seconds, and receive clicks ask the manager to claim. HandEvent adds
 * and removes the same six subscriptions, so both refreshes follow reward, receive and
 * recharge-success events.
 */
using UnityEngine;

public class ChargeWeekWnd : GUIBase
{
    public GameObject buyWeekBtn;
    public GameObject receiveWeek;
    public GameObject hasGotWeek;
    public GameObject weekItem;
    public UILabel weekTime;

    public GameObject buyMonthBtn;
    public GameObject receiveMonth;
    public GameObject hasGotMonth;
    public GameObject monthItem;
    public UILabel monthTime;

    protected ChargeWeekInfo weekInfo;
    protected ChargeMonthInfo monthInfo;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        if (buyWeekBtn != null)
        {
            // onClick is assigned, not added, so each button has exactly this handler.
            UIEventListener.Get(buyWeekBtn.gameObject).onClick = OnClickBuyWeek;
        }
        if (receiveWeek != null)
        {
            UIEventListener.Get(receiveWeek.gameObject).onClick = OnClickReceiveWeek;
        }
        if (buyMonthBtn != null)
        {
            UIEventListener.Get(buyMonthBtn.gameObject).onClick = OnClickBuyMonth;
        }
        if (receiveMonth != null)
        {
            UIEventListener.Get(receiveMonth.gameObject).onClick = OnClickReceiveMonth;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefreshWeek();
        RefreshMonth();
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
            // Each manager event feeds both refreshes. The unbind branch mirrors this list
            // exactly, so any new subscription must be added to both branches, or a closed window
            // keeps reacting.
            GameCenter.rechargeRewardMng.OnRechargeRewardEvent += RefreshWeek;
            GameCenter.rechargeRewardMng.OnReceiveEvent += RefreshWeek;
            GameCenter.rechargeRewardMng.OnRechargeRewardEvent += RefreshMonth;
            GameCenter.rechargeRewardMng.OnReceiveEvent += RefreshMonth;
            GameCenter.rechargeMng.OnRechargeSuccEvent += RefreshWeek;
            GameCenter.rechargeMng.OnRechargeSuccEvent += RefreshMonth;
        }
        else
        {
            GameCenter.rechargeRewardMng.OnRechargeRewardEvent -= RefreshWeek;
            GameCenter.rechargeRewardMng.OnReceiveEvent -= RefreshWeek;
            GameCenter.rechargeRewardMng.OnRechargeRewardEvent -= RefreshMonth;
            GameCenter.rechargeRewardMng.OnReceiveEvent -= RefreshMonth;
            GameCenter.rechargeMng.OnRechargeSuccEvent -= RefreshWeek;
            GameCenter.rechargeMng.OnRechargeSuccEvent -= RefreshMonth;
        }
    }

    private void OnClickBuyWeek(GameObject _obj)
    {
        // The week type enum is sent as its int value.
        GameCenter.rechargeMng.C2S_RequestRecharge((int)GmRechargeType.Week);
        ForbidContinueClickWeek();
    }

    /// <summary>
    /// Disabling the collider stops clicks from reaching the button until delayWeek re-enables it
    /// three seconds later. If the button has no BoxCollider, nothing is disabled and no re-enable
    /// is scheduled.
    /// </summary>
    private void ForbidContinueClickWeek()
    {
        BoxCollider weekBtn = buyWeekBtn.GetComponent<BoxCollider>();
        if (weekBtn != null)
        {
            weekBtn.enabled = false;
            // Invoke finds the method by this string, so renaming delayWeek without updating it
            // silently leaves the button disabled.
            Invoke("delayWeek", 3);
        }
    }

    private void delayWeek()
    {
        // The collider is looked up again rather than cached, matching how ForbidContinueClickWeek
        // found it.
        BoxCollider weekBtn = buyWeekBtn.GetComponent<BoxCollider>();
        if (weekBtn != null)
        {
            weekBtn.enabled = true;
        }
    }

    private void OnClickReceiveWeek(GameObject _obj)
    {
        // The card refreshes through OnReceiveEvent, not here.
        GameCenter.rechargeRewardMng.C2S_AskGetWeek();
    }

    private void OnClickBuyMonth(GameObject _obj)
    {
        GameCenter.rechargeMng.C2S_RequestRecharge((int)GmRechargeType.Month);
        // Uses the same three-second lockout as the weekly button.
        ForbidContinueClickMonth();
    }

    private void ForbidContinueClickMonth()
    {
        BoxCollider monthBtn = buyMonthBtn.GetComponent<BoxCollider>();
        if (monthBtn != null)
        {
            monthBtn.enabled = false;
            // The string must match the delayMonth method name for the re-enable to run.
            Invoke("delayMonth", 3);
        }
    }

    private void delayMonth()
    {
        BoxCollider monthBtn = buyMonthBtn.GetComponent<BoxCollider>();
        if (monthBtn != null)
        {
            monthBtn.enabled = true;
        }
    }

    private void OnClickReceiveMonth(GameObject _obj)
    {
        // The card refreshes through OnReceiveEvent, not here.
        GameCenter.rechargeRewardMng.C2S_AskGetMonth();
    }

    private void RefreshWeek()
    {
        // States: WeekSort 0 shows the buy layout. Otherwise the label shows WeekReach; WeekReward
        // 0 shows receive; a nonzero WeekReward with nonzero WeekReach shows already-received; and
        // a nonzero WeekReward with WeekReach 0 restores the buy layout. For example, WeekSort 1,
        // WeekReward 2, WeekReach 0 shows buy again with the label hidden.
        if (GameCenter.rechargeRewardMng.WeekSort == 0)
        {
            if (buyWeekBtn != null)
                buyWeekBtn.SetActive(true);
            if (receiveWeek != null)
                receiveWeek.SetActive(false);
            if (hasGotWeek != null)
                hasGotWeek.SetActive(false);
            if (weekItem != null)
                weekItem.SetActive(true);
            if (weekTime != null)
                weekTime.gameObject.SetActive(false);
        }
        else
        {
            if (buyWeekBtn != null)
                buyWeekBtn.SetActive(false);
            if (weekItem != null)
                weekItem.SetActive(false);
            if (weekTime != null)
            {
                weekTime.gameObject.SetActive(true);
                // Shows the raw WeekReach number with a bold markup prefix.
                weekTime.text = "[b]" + GameCenter.rechargeRewardMng.WeekReach.ToString();
            }
            if (GameCenter.rechargeRewardMng.WeekReward == 0)
            {
                if (receiveWeek != null)
                    receiveWeek.SetActive(true);
                if (hasGotWeek != null)
                    hasGotWeek.SetActive(false);
            }
            else if (GameCenter.rechargeRewardMng.WeekReach != 0)//已领取
            {
                if (receiveWeek != null)
                    receiveWeek.SetActive(false);
                if (hasGotWeek != null)
                    hasGotWeek.SetActive(true);
            }
            else//不能领取--再次购买
            {
                // Undoes the hiding done above, so the card looks the same as in the WeekSort 0
                // case.
                if (buyWeekBtn != null)
                    buyWeekBtn.SetActive(true);
                if (receiveWeek != null)
                    receiveWeek.SetActive(false);
                if (hasGotWeek != null)
                    hasGotWeek.SetActive(false);
                if (weekItem != null)
                    weekItem.SetActive(true);
                if (weekTime != null)
                    weekTime.gameObject.SetActive(false);
            }
        }
    }

    private void RefreshMonth()
    {
        // Same state table as RefreshWeek, using MonthSort, MonthReward and MonthReach.
        if (GameCenter.rechargeRewardMng.MonthSort == 0)
        {
            if (buyMonthBtn != null)
                buyMonthBtn.SetActive(true);
            if (receiveMonth != null)
                receiveMonth.SetActive(false);
            if (hasGotMonth != null)
                hasGotMonth.SetActive(false);
            if (monthItem != null)
                monthItem.SetActive(true);
            if (monthTime != null)
                monthTime.gameObject.SetActive(false);
        }
        else
        {
            if (buyMonthBtn != null)
                buyMonthBtn.SetActive(false);
            if (monthItem != null)
                monthItem.SetActive(false);
            if (monthTime != null)
            {
                monthTime.gameObject.SetActive(true);
                // Shows the raw MonthReach number with a bold markup prefix.
                monthTime.text = "[b]" + GameCenter.rechargeRewardMng.MonthReach.ToString();
            }
            if (GameCenter.rechargeRewardMng.MonthReward == 0)
            {
                if (receiveMonth != null)
                    receiveMonth.SetActive(true);
                if (hasGotMonth != null)
                    hasGotMonth.SetActive(false);
            }
            else if (GameCenter.rechargeRewardMng.MonthReach != 0)//已领取
            {
                if (receiveMonth != null)
                    receiveMonth.SetActive(false);
                if (hasGotMonth != null)
                    hasGotMonth.SetActive(true);
            }
            else//不能领取--再次购买
            {
                // Restores the buy layout hidden earlier in this branch.
                if (buyMonthBtn != null)
                    buyMonthBtn.SetActive(true);
                if (receiveMonth != null)
                    receiveMonth.SetActive(false);
                if (hasGotMonth != null)
                    hasGotMonth.SetActive(false);
                if (monthItem != null)
                    monthItem.SetActive(true);
                if (monthTime != null)
                    monthTime.gameObject.SetActive(false);
            }
        }
    }
}
