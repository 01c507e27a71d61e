/*
 * Runs a top-layer window with four reward tabs: daily recharge, daily spend, total recharge and
 * total spend, all read from one GiftRechargeInfo held by GameCenter.rechargeRewardMng. Clicking a
 * button routes through ClickMe to one style method, which hides the other buttons, plays that
 * popup's tweens and refreshes its list. Each refresh fills or reuses row items kept in a
 * dictionary by list index, lays out the grid and then scrolls the panel toward the row the
 * manager reports. HandEvent ties the same four refreshes to manager and info events, and
 * red-point tips follow the manager's four red-point collections.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

public class ChargeGiftWnd : GUIBase
{
	/// <summary>
	/// Index 0..3 pairs each button with the popup, tweens and tab of the same index; ClickMe and
	/// the style loops assume exactly four entries.
	/// </summary>
	public UIButton[] buttons = new UIButton[4];
	/// <summary>
	/// Start skips null entries, so tScale and tPosition line up with these indices only while no
	/// earlier popup is null.
	/// </summary>
	public GameObject[] popups = new GameObject[4];
	/// <summary>
	/// Shared by all four buttons and flipped after every click: false means the next click opens a
	/// popup, true means it closes one.
	/// </summary>
	bool isReverse = false;
	/// <summary>
	/// Filled in Start from the popups; ResetAllToPlay plays them by button index.
	/// </summary>
	TweenScale[] tScale = new TweenScale[4];
	TweenPosition[] tPosition = new TweenPosition[4];
	/// <summary>
	/// Button-side position tweens, filled in button order in Start.
	/// </summary>
	TweenPosition[] tPosition2 = new TweenPosition[4];
	/// <summary>
	/// Write cursor for Start's two fill loops; it is reset to 0 between them.
	/// </summary>
	int tIdx;

    public GameObject dayChargeTip;

    public GameObject daySpendTip;

    public GameObject allChargeTip;

    public GameObject allSpendTip;

    //累计充值界面
    public UILabel dayChargeActTime;

    public UILabel dayCharge;

    public UIScrollView dayChargeView;

    public UIPanel dayChargePanel;

    public UIGrid dayChargeGrid;

    public ChargeGiftItemUI dayChargePrefab;

    /// <summary>
    /// Base position captured in Awake; the offset code adds to this base rather than to the
    /// current position, so repeated refreshes do not add up.
    /// </summary>
    protected Vector3 dayChargePanelLocalPosition;

    /// <summary>
    /// Rows keyed by their index in DayRechargeList and reused on later refreshes; this code only
    /// adds or updates entries.
    /// </summary>
    private Dictionary<int, ChargeGiftItemUI> dayChargeItems = new Dictionary<int, ChargeGiftItemUI>();

    //累计消费界面
    public UILabel daySpendActTime;

    public UILabel daySpend;

    public UIScrollView daySpendView;

    public UIPanel daySpendPanel;

    public UIGrid daySpendGrid;

    public ChargeGiftItemUI daySpendPrefab;

    protected Vector3 daySpendPanelLocalPosition;

    private Dictionary<int, ChargeGiftItemUI> daySpendItems = new Dictionary<int, ChargeGiftItemUI>();

    //总充值界面
    public UILabel repeatChargeActTime;

    public UILabel repeatCharge;

    public UIScrollView repeatChargeView;

    public UIPanel repeatChargePanel;

    public UIGrid repeatChargeGrid;

    public ChargeGiftItemUI repeatChargePrefab;

    protected Vector3 repeatChargePanelLocalPosition;

    private Dictionary<int, ChargeGiftItemUI> allChargeItems = new Dictionary<int, ChargeGiftItemUI>();

    //总消耗界面
    public UILabel repeatSpendActTime;

    public UILabel repearSpend;

    public UIScrollView repearSpendView;

    public UIPanel repearSpendPanel;

    public UIGrid repearSpendGrid;

    public ChargeGiftItemUI repearSpendPrefab;

    protected Vector3 repearSpendPanelLocalPosition;

    private Dictionary<int, ChargeGiftItemUI> allSpendItems = new Dictionary<int, ChargeGiftItemUI>();

    /// <summary>
    /// Taken in Awake, or on the first refresh if it was not there yet. Event binding and all four
    /// lists read this same instance.
    /// </summary>
    protected GiftRechargeInfo curGiftRechargeInfo;

    protected float panelValue;

    protected int dayChargeNum;

    protected int daySpendNum;

    protected int repeatChargeNum;

    protected int repearSpendNum;

	/// <summary>
	/// Captures the panel base positions before any offset code moves the panels, and takes the
	/// current gift info, which may still be null.
	/// </summary>
	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
		mutualExclusion = true;

        dayChargePanelLocalPosition = dayChargePanel.transform.localPosition;
        daySpendPanelLocalPosition = daySpendPanel.transform.localPosition;
        repeatChargePanelLocalPosition = repeatChargePanel.transform.localPosition;
        repearSpendPanelLocalPosition = repearSpendPanel.transform.localPosition;

        // If the manager has no data yet this stays null; HasGiftInfo tries again on each refresh.
        curGiftRechargeInfo = GameCenter.rechargeRewardMng.CurGiftRechargeInfo;
    }

	void Start()
	{
		foreach(UIButton btn in buttons)
		{
			UIEventListener.Get(btn.gameObject).onClick = ClickMe;
			// Post-increment stores buttons in order 0..3, leaving tIdx at 4 before the reset.
			tPosition2[tIdx++] = btn.GetComponent<TweenPosition>();
		}
		tIdx = 0;
		foreach(GameObject go in popups)
		{
			// A null popup is skipped without advancing tIdx.
			if ( go )
			{
				tScale[tIdx] = go.GetComponent<TweenScale>();
				tPosition[tIdx] = go.GetComponent<TweenPosition>();
				tIdx++;
			}
		}
	}
    /// <summary>
    /// Tips are refreshed on open so they match the manager's state even if no red-point event
    /// fired while closed.
    /// </summary>
    protected override void OnOpen()
    {
		base.OnOpen();
        RefGiftRedPoint();
    }

    protected override void OnClose()
    {
		base.OnClose();
    }

	/// <summary>
	/// On bind each handler is removed before it is added, so binding twice does not subscribe
	/// twice. Both manager events run all four refreshes. The info object's event is joined only if
	/// curGiftRechargeInfo is set at bind time; an instance picked up later by HasGiftInfo is not
	/// subscribed here.
	/// </summary>
	protected override void HandEvent( bool _bind)
	{
		base.HandEvent( _bind);

		if (_bind)
		{
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= DayChargeRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= DaySpendRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= AllChargeRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= AllSpendRefresh;

            GameCenter.rechargeRewardMng.OnGiftChargeInfo += DayChargeRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo += DaySpendRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo += AllChargeRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo += AllSpendRefresh;

            GameCenter.rechargeRewardMng.GMchargeRedPiontEvent -= RefGiftRedPoint;
            GameCenter.rechargeRewardMng.GMchargeRedPiontEvent += RefGiftRedPoint;

            if (curGiftRechargeInfo != null)
            {
                curGiftRechargeInfo.OnGiftRechargeDate += DayChargeRefresh;
                curGiftRechargeInfo.OnGiftRechargeDate += DaySpendRefresh;
                curGiftRechargeInfo.OnGiftRechargeDate += AllChargeRefresh;
                curGiftRechargeInfo.OnGiftRechargeDate += AllSpendRefresh;
            }
        }
		else
        {
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= DayChargeRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= DaySpendRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= AllChargeRefresh;
            GameCenter.rechargeRewardMng.OnGiftChargeInfo -= AllSpendRefresh;

            GameCenter.rechargeRewardMng.GMchargeRedPiontEvent -= RefGiftRedPoint;

            // Unbinding works on whatever instance is current now; removing a handler that was
            // never added is a no-op in C#.
            if (curGiftRechargeInfo != null)
            {
                curGiftRechargeInfo.OnGiftRechargeDate -= DayChargeRefresh;
                curGiftRechargeInfo.OnGiftRechargeDate -= DaySpendRefresh;
                curGiftRechargeInfo.OnGiftRechargeDate -= AllChargeRefresh;
                curGiftRechargeInfo.OnGiftRechargeDate -= AllSpendRefresh;
            }
        }
	}

	/// <summary>
	/// isReverse is flipped even when go matches none of the four buttons.
	/// </summary>
	void ClickMe( GameObject go)
	{
		if ( go.Equals(buttons[0].gameObject) )
		{
			styleA();
		}
		else
		if ( go.Equals(buttons[1].gameObject) )
		{
			styleB();
		}
		else
		if ( go.Equals(buttons[2].gameObject) )
		{
			styleC();
		}
		else
		if ( go.Equals(buttons[3].gameObject) )
		{
			styleD();
		}
		isReverse = !isReverse;
	}

	/// <summary>
	/// On an opening click (isReverse false) buttons 1..3 are hidden; on a closing click they are
	/// shown again. The popup is activated in both directions, so the closing tween plays on a
	/// visible object.
	/// </summary>
	void styleA()
	{
		for ( int i=1; i<=3; i++ ) buttons[i].gameObject.SetActive(isReverse);
        popups[0].SetActive(true);
		ResetAllToPlay(0);
        DayChargeRefresh();
	}
	void styleB()
	{
		// Same rule as styleA, sparing button 1 and using popup 1.
		for ( int i=0; i<=3; i++ ) if ( i!=1 ) buttons[i].gameObject.SetActive(isReverse);
        popups[1].SetActive(true);
		ResetAllToPlay(1);
        DaySpendRefresh();
	}
	void styleC()
	{
		// Same rule for index 2, refreshing the total recharge list.
		for ( int i=0; i<=3; i++ ) if ( i!=2 ) buttons[i].gameObject.SetActive(isReverse);
        popups[2].SetActive(true);
		ResetAllToPlay(2);
        AllChargeRefresh();
	}
	void styleD()
	{
		// Same rule for index 3, refreshing the total spend list.
		for ( int i=0; i<=3; i++ ) if ( i!=3 ) buttons[i].gameObject.SetActive(isReverse);
        popups[3].SetActive(true);
		ResetAllToPlay(3);
        AllSpendRefresh();
	}

	/// <summary>
	/// Opening plays the tweens forward over 0.75 s; closing plays them in reverse over 0.33 s.
	/// Button 0's own position tween is never played.
	/// </summary>
	void ResetAllToPlay(int idx)
	{
		if ( !isReverse )
		{
			tScale[idx].duration = 0.75f;
			tPosition[idx].duration = 0.75f;
		}
		else
		{
			tScale[idx].duration = 0.33f;
			tPosition[idx].duration = 0.33f;
		}
		tScale[idx].Play(!isReverse);
		tPosition[idx].Play(!isReverse);
		if ( idx != 0 )
			tPosition2[idx].Play(!isReverse);
	}
	
	/// <summary>
	/// Acts only once isReverse is false again, that is after a closing click. For example, an
	/// opening click sets isReverse to true, so the object stays; the next click sets it to false,
	/// so the object is hidden.
	/// </summary>
	public void AutoDisable(GameObject go)
	{
		if ( !isReverse )
		{
			go.SetActive(false);
		}
	}

    /// <summary>
    /// The list is built before the offset is set because the offset compares against the list's
    /// count.
    /// </summary>
    private void DayChargeRefresh()
    {
        if (!HasGiftInfo()) return;
        DayChargeList();
        SetDayChargePaneloffset();
    }

    /// <summary>
    /// Lazily fetches the info if Awake found none; every refresh returns early while it is still
    /// null.
    /// </summary>
    private bool HasGiftInfo()
    {
        if (curGiftRechargeInfo == null)
        {
            curGiftRechargeInfo = GameCenter.rechargeRewardMng.CurGiftRechargeInfo;
        }
        return curGiftRechargeInfo != null;
    }

    /// <summary>
    /// Nothing is updated while HasStart is 0. Otherwise the time range and the current daily
    /// recharge are shown, then each entry is bound to a row.
    /// </summary>
    private void DayChargeList()
    {
        if (curGiftRechargeInfo.HasStart != 0)
        {
            dayChargeActTime.text = curGiftRechargeInfo.StartTime + " ~ " + curGiftRechargeInfo.EndTime;
            dayCharge.text = curGiftRechargeInfo.DayRecharge + "/diam";
            for (int i = 0; i < curGiftRechargeInfo.DayRechargeList.Count; i++)
            {
                // A missing index gets a new row, which is then filled; an existing row is
                // refilled and reactivated.
                if (!dayChargeItems.ContainsKey(i))
                {
                    ChargeGiftItemUI item = DayChargeCreateNew(curGiftRechargeInfo.DayRechargeList[i], dayChargeGrid.transform);
                    item.DayChargeSetData(curGiftRechargeInfo.DayRechargeList[i], curGiftRechargeInfo.DayRecharge);
                    dayChargeItems.Add(i, item);
                }
                else
                {
                    dayChargeItems[i].DayChargeSetData(curGiftRechargeInfo.DayRechargeList[i], curGiftRechargeInfo.DayRecharge);
                    dayChargeItems[i].gameObject.SetActive(true);
                }
            }
            
            if (dayChargeGrid != null)
            {
                // Reposition lays out the created or reactivated rows in the grid.
                dayChargeGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// The manager's UpdateRewardCanGet gives a row number. A row of 1 or less leaves the panel
    /// where it is. For a row below Count − 2, the panel scrolls 128 units per row past the first;
    /// for example, row 3 of 8 gives num 256, clipOffset y = 149.385 − 256 = −106.615, and the
    /// panel rises 256 above its base. Moving the transform up and the clip offset down by the same
    /// amount keeps the clip area over the content.
    /// </summary>
    private void SetDayChargePaneloffset()
    {
        int row = GameCenter.rechargeRewardMng.UpdateRewardCanGet(GmRechargeType.DayCharge);
        if (row > 1)
        {
            if (row < curGiftRechargeInfo.DayRechargeList.Count - 2)
            {
                float num = 128 * (row - 1);
                dayChargePanel.clipOffset = new Vector2(0, 149.385f - num);
                dayChargePanel.transform.localPosition = new Vector3(dayChargePanelLocalPosition.x, dayChargePanelLocalPosition.y + num, dayChargePanelLocalPosition.z);
            }
            else if (dayChargeView.shouldMoveVertically)
            {
                dayChargeView.SetDragAmount(0.01f, 1, false);
            }
        }
    }

    private void DaySpendRefresh()
    {
        if (!HasGiftInfo()) return;
        DaySpendList();
        SetDaySpendPaneloffset();
    }

    /// <summary>
    /// Mirrors DayChargeList, using DaySpend, DaySpendList and daySpendItems.
    /// </summary>
    private void DaySpendList()
    {
        if (curGiftRechargeInfo.HasStart != 0)
        {
            daySpendActTime.text = curGiftRechargeInfo.StartTime + " ~ " + curGiftRechargeInfo.EndTime;
            daySpend.text = curGiftRechargeInfo.DaySpend + "/diam";
            for (int i = 0; i < curGiftRechargeInfo.DaySpendList.Count; i++)
            {
                if (!daySpendItems.ContainsKey(i))
                {
                    ChargeGiftItemUI item = DaySpendCreateNew(curGiftRechargeInfo.DaySpendList[i], daySpendGrid.transform);
                    item.DaySpendSetData(curGiftRechargeInfo.DaySpendList[i], curGiftRechargeInfo.DaySpend);
                    daySpendItems.Add(i, item);
                }
                else
                {
                    daySpendItems[i].DaySpendSetData(curGiftRechargeInfo.DaySpendList[i], curGiftRechargeInfo.DaySpend);
                    daySpendItems[i].gameObject.SetActive(true);
                }
            }

            if (daySpendGrid != null)
            {
                daySpendGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Same scroll rule as the daily recharge panel, using the DaySpend row and DaySpendList count.
    /// </summary>
    private void SetDaySpendPaneloffset()
    {
        int row = GameCenter.rechargeRewardMng.UpdateRewardCanGet(GmRechargeType.DaySpend);
        if (row > 1)
        {
            if (row < curGiftRechargeInfo.DaySpendList.Count - 2)
            {
                float num = 128 * (row - 1);
                daySpendPanel.clipOffset = new Vector2(0, 149.385f - num);
                daySpendPanel.transform.localPosition = new Vector3(daySpendPanelLocalPosition.x, daySpendPanelLocalPosition.y + num, daySpendPanelLocalPosition.z);
            }
            else if (daySpendView.shouldMoveVertically)
            {
                daySpendView.SetDragAmount(0.01f, 1, false);
            }
        }
    }

    private void AllChargeRefresh()
    {
        if (!HasGiftInfo()) return;
        AllChargeList();
        SetAllChargePaneloffset();
    }

    /// <summary>
    /// Mirrors DayChargeList for the total recharge tab, using AllRecharge and AllRechargeList.
    /// </summary>
    private void AllChargeList()
    {
        if (curGiftRechargeInfo.HasStart != 0)
        {
            repeatChargeActTime.text = curGiftRechargeInfo.StartTime + " ~ " + curGiftRechargeInfo.EndTime;
            repeatCharge.text = curGiftRechargeInfo.AllRecharge + "/diam";
            for (int i = 0; i < curGiftRechargeInfo.AllRechargeList.Count; i++)
            {
                if (!allChargeItems.ContainsKey(i))
                {
                    ChargeGiftItemUI item = AllChargeCreateNew(curGiftRechargeInfo.AllRechargeList[i], repeatChargeGrid.transform);
                    item.AllChargeSetData(curGiftRechargeInfo.AllRechargeList[i], curGiftRechargeInfo.AllRecharge);
                    allChargeItems.Add(i, item);
                }
                else
                {
                    allChargeItems[i].AllChargeSetData(curGiftRechargeInfo.AllRechargeList[i], curGiftRechargeInfo.AllRecharge);
                    allChargeItems[i].gameObject.SetActive(true);
                }
            }

            if (repeatChargeGrid != null)
            {
                repeatChargeGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Same scroll rule, using the AllCharge row and AllRechargeList count.
    /// </summary>
    private void SetAllChargePaneloffset()
    {
        int row = GameCenter.rechargeRewardMng.UpdateRewardCanGet(GmRechargeType.AllCharge);
        if (row > 1)
        {
            if (row < curGiftRechargeInfo.AllRechargeList.Count - 2)
            {
                float num = 128 * (row - 1);
                repeatChargePanel.clipOffset = new Vector2(0, 149.385f - num);
                repeatChargePanel.transform.localPosition = new Vector3(repeatChargePanelLocalPosition.x, repeatChargePanelLocalPosition.y + num, repeatChargePanelLocalPosition.z);
            }
            else if (repeatChargeView.shouldMoveVertically)
            {
                repeatChargeView.SetDragAmount(0.01f, 1, false);
            }
        }
    }

    private void AllSpendRefresh()
    {
        if (!HasGiftInfo()) return;
        AllSpendList();
        SetAllSpendPaneloffset();
    }

    /// <summary>
    /// Mirrors DayChargeList for the total spend tab, using AllSpend and AllSpendList.
    /// </summary>
    private void AllSpendList()
    {
        if (curGiftRechargeInfo.HasStart != 0)
        {
            repeatSpendActTime.text = curGiftRechargeInfo.StartTime + " ~ " + curGiftRechargeInfo.EndTime;
            repearSpend.text = curGiftRechargeInfo.AllSpend + "/diam";
            for (int i = 0; i < curGiftRechargeInfo.AllSpendList.Count; i++)
            {
                if (!allSpendItems.ContainsKey(i))
                {
                    ChargeGiftItemUI item = AllSpendCreateNew(curGiftRechargeInfo.AllSpendList[i], repearSpendGrid.transform);
                    item.AllSpendSetData(curGiftRechargeInfo.AllSpendList[i], curGiftRechargeInfo.AllSpend);
                    allSpendItems.Add(i, item);
                }
                else
                {
                    allSpendItems[i].AllSpendSetData(curGiftRechargeInfo.AllSpendList[i], curGiftRechargeInfo.AllSpend);
                    allSpendItems[i].gameObject.SetActive(true);
                }
            }

            if (repearSpendGrid != null)
            {
                repearSpendGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Same scroll rule, using the AllSpend row and AllSpendList count.
    /// </summary>
    private void SetAllSpendPaneloffset()
    {
        int row = GameCenter.rechargeRewardMng.UpdateRewardCanGet(GmRechargeType.AllSpend);
        if (row > 1)
        {
            if (row < curGiftRechargeInfo.AllSpendList.Count - 2)
            {
                float num = 128 * (row - 1);
                repearSpendPanel.clipOffset = new Vector2(0, 149.385f - num);
                repearSpendPanel.transform.localPosition = new Vector3(repearSpendPanelLocalPosition.x, repearSpendPanelLocalPosition.y + num, repearSpendPanelLocalPosition.z);
            }
            else if (repearSpendView.shouldMoveVertically)
            {
                repearSpendView.SetDragAmount(0.01f, 1, false);
            }
        }
    }

    /// <summary>
    /// Clones the prefab under the grid and resets local position and scale, so the grid's
    /// Reposition places it. The caller fills the data.
    /// </summary>
    public ChargeGiftItemUI DayChargeCreateNew(gift_des _info, Transform _parent)
    {
        ChargeGiftItemUI item = GameObject.Instantiate(dayChargePrefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);
        return item;
    }

    /// <summary>
    /// Same as DayChargeCreateNew, using daySpendPrefab.
    /// </summary>
    public ChargeGiftItemUI DaySpendCreateNew(gift_des _info, Transform _parent)
    {
        ChargeGiftItemUI item = GameObject.Instantiate(daySpendPrefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);
        return item;
    }

    /// <summary>
    /// Same as DayChargeCreateNew, using repeatChargePrefab.
    /// </summary>
    public ChargeGiftItemUI AllChargeCreateNew(gift_des _info, Transform _parent)
    {
        ChargeGiftItemUI item = GameObject.Instantiate(repeatChargePrefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);
        return item;
    }

    /// <summary>
    /// Same as DayChargeCreateNew, using repearSpendPrefab.
    /// </summary>
    public ChargeGiftItemUI AllSpendCreateNew(gift_des _info, Transform _parent)
    {
        ChargeGiftItemUI item = GameObject.Instantiate(repearSpendPrefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);
        return item;
    }

    /// <summary>
    /// Each tip is shown exactly when the matching manager collection has at least one entry, and
    /// hidden when it is empty.
    /// </summary>
    private void RefGiftRedPoint()
    {
        if (GameCenter.rechargeRewardMng.DayChargeRedPoint.Count > 0)
        {
            dayChargeTip.SetActive(true);
        }
        else
        {
            dayChargeTip.SetActive(false);
        }

        if (GameCenter.rechargeRewardMng.DaySpendRedPoint.Count > 0)
        {
            daySpendTip.SetActive(true);
        }
        else
        {
            daySpendTip.SetActive(false);
        }

        if (GameCenter.rechargeRewardMng.AllChargeRedPoint.Count > 0)
        {
            allChargeTip.SetActive(true);
        }
        else
        {
            allChargeTip.SetActive(false);
        }

        if (GameCenter.rechargeRewardMng.AllSpendRedPoint.Count > 0)
        {
            allSpendTip.SetActive(true);
        }
        else
        {
            allSpendTip.SetActive(false);
        }
    }
}
