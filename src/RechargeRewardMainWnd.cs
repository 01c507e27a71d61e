/*
 * Acts as a tabbed hub for recharge reward activities. Each UIToggle in the grid opens its own
 * sub-window through the UI manager, and the hub keeps only the sub-window of the current tab
 * open. Awake sends the manager calls, wires every toggle click to one handler and preselects the
 * tab recorded in rechargeRewardMng.ChargeRewardWndType. OnOpen refreshes the red-dot markers and
 * the first-charge labels; for each timed activity it either starts a countdown whose timeout
 * hides that tab or hides the tab at once. Events bound in HandEvent rerun the same refresh
 * methods when manager data changes, and the server-wide recharge ranking is fetched over HTTP in
 * a coroutine and stored in gmActivityMng before its countdown starts.
 */
using UnityEngine;
using System.Collections;
using LitJson;

/// <summary>
/// Holds no activity data of its own beyond three info snapshots and the current tab; every
/// visibility decision reads rechargeRewardMng, gmActivityMng or mainPlayerMng at the moment a
/// refresh runs.
/// </summary>
public class RechargeRewardMainWnd : GUIBase
{
    public GameObject closeBtn;

    /// <summary>
    /// Lays out the tab toggles; every path that hides a tab calls Reposition afterwards so the
    /// remaining visible tabs close up the gap left behind.
    /// </summary>
    public UIGrid gridToggle;
    //首次充值
    public UIToggle firstChargeToggle;
    /// <summary>
    /// Red-dot marker for the first-charge tab; RefreshToggle shows it only in the branches where
    /// FirstRewardState is 1.
    /// </summary>
    public GameObject firstTip;
    /// <summary>
    /// firstLab with firstCheck and againLab with againCheck are switched as opposite pairs by
    /// RefreshToggle, according to ChargeTimes and ChargeFirstID.
    /// </summary>
    public GameObject firstLab;
    public GameObject againLab;
    public GameObject firstCheck;
    public GameObject againCheck;

    //7日充值
    public UIToggle weekToggle;
    /// <summary>
    /// Shown by RefreshRedPoint when either the week or the month red-point collection is
    /// non-empty.
    /// </summary>
    public GameObject weekTip;

    //签到领奖
    public UIToggle loginRedToggle;
    /// <summary>
    /// Shown whenever LoginRedPoint holds at least one entry.
    /// </summary>
    public GameObject logonRedTip;

    //成长基金
    public UIToggle growToggle;
    public GameObject growTip;

    //每日充值
    public UIToggle continueToggle;
    public GameObject continueTip;

    //单笔返利
    public UIToggle repeatToggle;
    public GameObject repeatTip;

    //累计充值
    public UIToggle singleToggle;
    public GameObject singleTip;

    //充值好礼
    public UIToggle giftToggle;
    public GameObject giftTip;

    //连续充值
    public UIToggle continueRechargeToggle;
    public GameObject continueRechargeTip;

    //充值榜
    public UIToggle rechargeRankToggle;

    //消费榜
    public UIToggle consumeRankToggle;

    //全服充值
    public UIToggle fullChargeToggle;

    //限时礼包
    public UIToggle timeLimitBagToggle;

    /// <summary>
    /// Countdown for the daily-charge tab (continueToggle), started by RefTimes from
    /// commonHeroEquipMng.ActivitiesTimes rather than from an end timestamp.
    /// </summary>
    public UITimer timeLab;
    /// <summary>
    /// Each of these timers counts down to the end of one activity; its onTimeOut handler hides and
    /// unchecks the matching tab.
    /// </summary>
    public UITimer singleTime;
    public UITimer repeatTime;
    public UITimer giftTime;
    public UITimer continueRechargeTime;
    public UITimer rechargeRankTime;
    public UITimer consumeRankTime;
    public UITimer timeLimitBagTime;
    public UITimer allChargeRankTime;

    /// <summary>
    /// Captured once at the end of Awake from the manager; HideSingleRecharge reads their HasEnd
    /// values, so later replacements of the manager's objects are not seen here.
    /// </summary>
    protected SingleRechargeInfo curSingleRechargeInfo;
    protected RepeatRechargeInfo curRepeatRechargeInfo;
    protected GiftRechargeInfo curGiftRechargeInfo;
    /// <summary>
    /// The tab whose sub-window the hub currently has open; SetCheckChange compares clicks against
    /// it and CloseChargeRewardWnd uses it to pick what to release.
    /// </summary>
    protected RechargeRewardWndType curSelectToggle;


    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;

        mutualExclusion = true;

        // Runs on the red-point data the manager already holds at this moment, before the four
        // manager calls below.
        RefreshRedPoint();
        GameCenter.rechargeRewardMng.C2S_AskGetRewardInfo();
        GameCenter.rechargeRewardMng.C2S_RequestSingleRecharge();
        GameCenter.rechargeRewardMng.C2S_RequestRepeatRecharge();
        GameCenter.rechargeRewardMng.C2S_RequestGiftRecharge();

        // All tabs share one click handler; OnCheckChange works out the target by reading each
        // toggle's value, not from the clicked GameObject.
        if (firstChargeToggle != null)
            UIEventListener.Get(firstChargeToggle.gameObject).onClick = OnCheckChange;
        if (weekToggle != null)
            UIEventListener.Get(weekToggle.gameObject).onClick = OnCheckChange;
        if (loginRedToggle != null)
            UIEventListener.Get(loginRedToggle.gameObject).onClick = OnCheckChange;
        if (growToggle != null)
            UIEventListener.Get(growToggle.gameObject).onClick = OnCheckChange;
        if (continueToggle != null)
            UIEventListener.Get(continueToggle.gameObject).onClick = OnCheckChange;
        if (repeatToggle != null)
            UIEventListener.Get(repeatToggle.gameObject).onClick = OnCheckChange;
        if (singleToggle != null)
            UIEventListener.Get(singleToggle.gameObject).onClick = OnCheckChange;
        if (giftToggle != null)
            UIEventListener.Get(giftToggle.gameObject).onClick = OnCheckChange;
        if (continueRechargeToggle != null)
            UIEventListener.Get(continueRechargeToggle.gameObject).onClick = OnCheckChange;
        if (rechargeRankToggle != null)
            UIEventListener.Get(rechargeRankToggle.gameObject).onClick = OnCheckChange;
        if (consumeRankToggle != null)
            UIEventListener.Get(consumeRankToggle.gameObject).onClick = OnCheckChange;
        //GM全服充值
        if (fullChargeToggle != null)
            UIEventListener.Get(fullChargeToggle.gameObject).onClick = OnCheckChange;
        //限时礼包
        if (timeLimitBagToggle != null)
            UIEventListener.Get(timeLimitBagToggle.gameObject).onClick = OnCheckChange;

        // The manager's ChargeRewardWndType decides which tab starts checked, so the hub reopens
        // on the tab last recorded there; the default case leaves every toggle as it was set in
        // the scene.
        curSelectToggle = GameCenter.rechargeRewardMng.ChargeRewardWndType;
        switch (curSelectToggle) 
        {
            case RechargeRewardWndType.FRIST:
                firstChargeToggle.GetComponent<UIToggle>().value = true;        
                break;
            case RechargeRewardWndType.WEEK:
                weekToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.LOGINRED:
                loginRedToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.GROW:
                growToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.DAYCHARGE:
                continueToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.REPEAT:
                repeatToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.SINGLE:
                singleToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.CHARGEGIFT:
                giftToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.RECHARGERANK:
                rechargeRankToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.CONSUMERANK:
                consumeRankToggle.GetComponent<UIToggle>().value = true;
                break;
            case RechargeRewardWndType.CONTINUERECHARGE:
                continueRechargeToggle.GetComponent<UIToggle>().value = true;
                break;
            //GM全服充值
            case RechargeRewardWndType.FULLCHARGE:
                fullChargeToggle.GetComponent<UIToggle>().value = true;
                break;
            //限时礼包
            case RechargeRewardWndType.TIMELIMITBAG:
                timeLimitBagToggle.GetComponent<UIToggle>().value = true;
                break;
            default:
                break;
        }


        // The close button only releases the current sub-window through OncloseWnd.
        if(closeBtn != null)
            UIEventListener.Get(closeBtn.gameObject).onClick = OncloseWnd;

        // These snapshots must be taken before HideSingleRecharge runs, because it dereferences
        // them to read HasEnd.
        curSingleRechargeInfo = GameCenter.rechargeRewardMng.CurSingleRechargeInfo;
        curRepeatRechargeInfo = GameCenter.rechargeRewardMng.CurRepeatRechargeInfo;
        curGiftRechargeInfo = GameCenter.rechargeRewardMng.CurGiftRechargeInfo;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Without a loaded AllRechargeRankWnd the ranking data is fetched over HTTP and
        // FullChargeToggle runs once the reply is parsed; otherwise the data already held in
        // gmActivityMng is used straight away.
        if (GameCenter.uIMng.GetGui<AllRechargeRankWnd>() == null)
        {
            AllServerRank();
        }
        else
        {
            FullChargeToggle();
        }

        // Each refresh below sets the visibility of its own tabs or markers, and the timed ones
        // reposition the grid themselves, so their order only matters where two touch the same
        // tab.
        RefreshToggle();
        RefreshRedPoint();
        RefSingleRepeatGift();
        RefTimes();
        HideSingleRecharge();
        HideGmChargeRankToggle();
        HideGmConsumeRankToggle();
        RefreshRechargeActivity();
        HideTimeLimitBag();
        // Runs synchronously, before the coroutine started above can finish, so it sees the
        // AllRechargeActId held right now; with 0 the full-charge tab is hidden.
        HideFullChargeToggle();

    }

    protected override void OnClose()
    {
        base.OnClose();
        // Clears the manager's FirstInto flag every time the hub closes.
        GameCenter.rechargeRewardMng.FirstInto = false;
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Removing before adding keeps these rechargeRewardMng handlers attached once even if
            // binding runs more than once; in C# removing a handler that is not attached does
            // nothing.
            GameCenter.rechargeRewardMng.OnFirstChargeEvent -= RefreshToggle;
            GameCenter.rechargeRewardMng.OnFirstSuccUpdate -= RefreshToggle;
            GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent -= RefreshToggle;
            GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent -= RefreshRedPoint;
            GameCenter.rechargeRewardMng.GMchargeRedPiontEvent -= RefSingleRepeatGift;
            GameCenter.rechargeRewardMng.UpdateOpenActivity -= RefreshRechargeActivity;

            GameCenter.rechargeRewardMng.OnFirstChargeEvent += RefreshToggle;
            GameCenter.rechargeRewardMng.OnFirstSuccUpdate += RefreshToggle;
            // ChargeRewardRedPiontEvent drives two refreshes, the first-charge labels and the
            // red-dot markers.
            GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent += RefreshToggle;
            GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent += RefreshRedPoint;
            GameCenter.rechargeRewardMng.GMchargeRedPiontEvent += RefSingleRepeatGift;
            // Each gmActivityMng event reruns the countdown setup for its tab, so a changed end
            // time restarts that tab's timer with the new remaining value.
            GameCenter.gmActivityMng.OnRechargeActivityTimeEvent += HideGmChargeRankToggle;
            GameCenter.gmActivityMng.OnConsumeActivityTimeEvent += HideGmConsumeRankToggle;
            GameCenter.rechargeRewardMng.UpdateOpenActivity += RefreshRechargeActivity; 
            GameCenter.gmActivityMng.OnLimitBagEndTimeEvent += HideTimeLimitBag;
            GameCenter.gmActivityMng.OnAllChargeRankTimeEvent += HideFullChargeToggle;
        }
        else
        {
            // Unbinding detaches exactly the ten handlers added above so the managers hold no
            // reference to a closed window.
            GameCenter.rechargeRewardMng.OnFirstChargeEvent -= RefreshToggle;
            GameCenter.rechargeRewardMng.OnFirstSuccUpdate -= RefreshToggle;
            GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent -= RefreshToggle;
            GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent -= RefreshRedPoint;
            GameCenter.rechargeRewardMng.GMchargeRedPiontEvent -= RefSingleRepeatGift;
            GameCenter.gmActivityMng.OnRechargeActivityTimeEvent -= HideGmChargeRankToggle;
            GameCenter.gmActivityMng.OnConsumeActivityTimeEvent -= HideGmConsumeRankToggle;
            GameCenter.rechargeRewardMng.UpdateOpenActivity -= RefreshRechargeActivity;
            GameCenter.gmActivityMng.OnLimitBagEndTimeEvent -= HideTimeLimitBag;
            GameCenter.gmActivityMng.OnAllChargeRankTimeEvent -= HideFullChargeToggle;
        }

    }

    private void OnCheckChange( GameObject _go)
    {
        // SetCheckChange still compares against the old curSelectToggle, and CloseChargeRewardWnd
        // inside it releases the previously open sub-window; only afterwards is curSelectToggle
        // replaced with the type the manager now records.
        SetCheckChange();
        curSelectToggle = GameCenter.rechargeRewardMng.ChargeRewardWndType;
    }

    /// <summary>
    /// Each block whose toggle is on and is not the current tab records the new type in the
    /// manager, releases the current sub-window and switches to that tab's GUIType. Example:
    /// current WEEK, user clicks growToggle; growToggle.value is true, GROW is stored,
    /// CloseChargeRewardWnd releases WEEKRECHARGE, then GROWRECHARGE is opened.
    /// </summary>
    private void SetCheckChange()
    {
        if (firstChargeToggle.value)
        {
            // This return ends the whole method, not just the block, so clicking the tab that is
            // already open changes nothing.
            if (curSelectToggle == RechargeRewardWndType.FRIST)
                return;
            // The manager's type is written before the switch; OnCheckChange copies it into
            // curSelectToggle right after this method returns.
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.FRIST;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.CHARGEREWARD);
        }
        if (weekToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.WEEK)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.WEEK;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.WEEKRECHARGE);
        }
        if (loginRedToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.LOGINRED)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.LOGINRED;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.LOGINREDRECHARGE);
        }
        if (growToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.GROW)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.GROW;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.GROWRECHARGE);
        }
        if (continueToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.DAYCHARGE)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.DAYCHARGE;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.DAYCHARGEWND);
        }
        if (repeatToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.REPEAT)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.REPEAT;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.REPEATRECHARGE);
        }
        if (singleToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.SINGLE)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.SINGLE;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.SINGLERECHARGE);
        }
        if (giftToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.CHARGEGIFT)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.CHARGEGIFT;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.CHARGEGIFTWND);
        }
        if(continueRechargeToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.CONTINUERECHARGE)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.CONTINUERECHARGE;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.CONTINUERECHARGE);
        }
        if(rechargeRankToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.RECHARGERANK)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.RECHARGERANK;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.CHARGERANKWND);
        }
        if(consumeRankToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.CONSUMERANK)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.CONSUMERANK;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.CONSUMERANKWND);
        }
        //GM全服充值
        if (fullChargeToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.FULLCHARGE)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.FULLCHARGE;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.FULLSERVICECHARE);
        }
        //限时礼包
        if (timeLimitBagToggle.value)
        {
            if (curSelectToggle == RechargeRewardWndType.TIMELIMITBAG)
                return;
            GameCenter.rechargeRewardMng.ChargeRewardWndType = RechargeRewardWndType.TIMELIMITBAG;
            CloseChargeRewardWnd();
            GameCenter.uIMng.SwitchToUI(GUIType.TIMELIMITBAG);
        }
    }
    
    /// <summary>
    /// Releases the sub-window named by curSelectToggle; this method itself does not release the
    /// hub window.
    /// </summary>
    private void OncloseWnd(GameObject _obj)
    {
        CloseChargeRewardWnd();
    }

    /// <summary>
    /// Maps each RechargeRewardWndType to the GUIType it releases; this table matches the one
    /// SetCheckChange opens with, so a new tab needs an entry in both. Types not listed fall into
    /// default and release nothing.
    /// </summary>
    private void CloseChargeRewardWnd()
    {
        switch (curSelectToggle)
        {
            case RechargeRewardWndType.FRIST :
                GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEREWARD);
                break;
            case RechargeRewardWndType.WEEK:
                GameCenter.uIMng.ReleaseGUI(GUIType.WEEKRECHARGE);
                break;
            case RechargeRewardWndType.LOGINRED:
                GameCenter.uIMng.ReleaseGUI(GUIType.LOGINREDRECHARGE);
                break;
            case RechargeRewardWndType.GROW:
                GameCenter.uIMng.ReleaseGUI(GUIType.GROWRECHARGE);
                break;
            case RechargeRewardWndType.DAYCHARGE:
                GameCenter.uIMng.ReleaseGUI(GUIType.DAYCHARGEWND);
                break;
            case RechargeRewardWndType.REPEAT:
                GameCenter.uIMng.ReleaseGUI(GUIType.REPEATRECHARGE);
                break;
            case RechargeRewardWndType.SINGLE:
                GameCenter.uIMng.ReleaseGUI(GUIType.SINGLERECHARGE);
                break;
            case RechargeRewardWndType.CHARGEGIFT:
                GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEGIFTWND);
                break;
            case RechargeRewardWndType.CONTINUERECHARGE:
                GameCenter.uIMng.ReleaseGUI(GUIType.CONTINUERECHARGE);
                break;
            case RechargeRewardWndType.RECHARGERANK:
                GameCenter.uIMng.ReleaseGUI(GUIType.CHARGERANKWND);
                break;
            case RechargeRewardWndType.CONSUMERANK:
                GameCenter.uIMng.ReleaseGUI(GUIType.CONSUMERANKWND);
                break;
            //GM全服充值
            case RechargeRewardWndType.FULLCHARGE:
                GameCenter.uIMng.ReleaseGUI(GUIType.FULLSERVICECHARE);
                break;
            case RechargeRewardWndType.TIMELIMITBAG:
                GameCenter.uIMng.ReleaseGUI(GUIType.TIMELIMITBAG);
                break;
            default:
                break;
        }
    }

    private void RefreshToggle()
    {
        // Picks the first-charge labels from ChargeTimes, ChargeFirstID and FirstRewardState: a
        // ChargeTimes below 1 shows the first label set with no marker; ChargeFirstID 1 keeps the
        // first set, with the marker for state 1 and the second set for state 2.
        if (GameCenter.rechargeRewardMng.ChargeTimes < 1)
        {
            if(firstLab != null)
                firstLab.SetActive(true);
            if(firstCheck != null)
                firstCheck.SetActive(true);
            if(againLab != null)
                againLab.SetActive(false);
            if (againCheck != null)
                againCheck.SetActive(false);
            if (firstTip != null)
                firstTip.SetActive(false);

        }
        else if(GameCenter.rechargeRewardMng.ChargeFirstID == 1 && GameCenter.rechargeRewardMng.FirstRewardState == 1)
        {
            if (firstLab != null)
                firstLab.SetActive(true);
            if (firstCheck != null)
                firstCheck.SetActive(true);
            if (againLab != null)
                againLab.SetActive(false);
            if (againCheck != null)
                againCheck.SetActive(false);
            if (firstTip != null)
                firstTip.SetActive(true);
        }
        else if(GameCenter.rechargeRewardMng.ChargeFirstID == 1 && GameCenter.rechargeRewardMng.FirstRewardState == 2)
        {
            if (firstLab != null)
                firstLab.SetActive(false);
            if (firstCheck != null)
                firstCheck.SetActive(false);
            if (againLab != null)
                againLab.SetActive(true);
            if (againCheck != null)
                againCheck.SetActive(true);
            if (firstTip != null)
                firstTip.SetActive(false);
        }
        else if (GameCenter.rechargeRewardMng.ChargeFirstID == 2 && GameCenter.rechargeRewardMng.FirstRewardState == 1)
        {
            // ChargeFirstID 2 with state 1 shows the second label set and also the marker.
            if (firstLab != null)
                firstLab.SetActive(false);
            if (firstCheck != null)
                firstCheck.SetActive(false);
            if (againLab != null)
                againLab.SetActive(true);
            if (againCheck != null)
                againCheck.SetActive(true);
            if (firstTip != null)
                firstTip.SetActive(true);
        }
        else if(GameCenter.rechargeRewardMng.ChargeFirstID == 2 && GameCenter.rechargeRewardMng.FirstRewardState == 2)
        {
            // ChargeFirstID 2 with state 2 removes the first-charge tab entirely: it is hidden,
            // unchecked, and the grid is laid out again. Any combination not matched by these
            // branches leaves all widgets as they were.
            firstChargeToggle.gameObject.SetActive(false);
            firstChargeToggle.Set(false);
            gridToggle.Reposition();
        }

    }

    private void RefreshRedPoint()
    {
        // A marker shows when any of its collections is non-empty; for example, an empty
        // WeekRedPoint with one entry in MonthRedPoint still shows weekTip.
        if (GameCenter.rechargeRewardMng.WeekRedPoint.Count != 0 || GameCenter.rechargeRewardMng.MonthRedPoint.Count != 0)
        {
            if (weekTip != null)
                weekTip.SetActive(true);
        }
        else
        {
            if (weekTip != null)
                weekTip.SetActive(false);
        }
        // Each marker is set both ways, so a collection emptied since the last refresh hides its
        // marker again.
        if (GameCenter.rechargeRewardMng.LoginRedPoint.Count == 0)
        {
            if (logonRedTip != null)
                logonRedTip.SetActive(false);
        }
        else
        {
            if (logonRedTip != null)
                logonRedTip.SetActive(true);
        }
        if (GameCenter.rechargeRewardMng.GrowRedPoint.Count == 0)
        {
            if (growTip != null)
                growTip.SetActive(false);
        }
        else
        {
            if (growTip != null)
                growTip.SetActive(true);
        }
        // The daily-charge marker combines ContinueRedPoint and DayRedPoint and stays hidden only
        // when both are empty.
        if (GameCenter.rechargeRewardMng.ContinueRedPoint.Count == 0 && GameCenter.rechargeRewardMng.DayRedPoint.Count == 0)
        {
            if (continueTip != null)
                continueTip.SetActive(false);
        }
        else
        {
            if (continueTip != null)
                continueTip.SetActive(true);
        }
    }

    private void RefSingleRepeatGift()
    {
        // Runs both from OnOpen and from GMchargeRedPiontEvent, so these markers track the
        // manager's repeat, single and gift collections.
        if (GameCenter.rechargeRewardMng.RepeatRedPoint.Count != 0)
        {
            if (repeatTip != null)
                repeatTip.SetActive(true);
        }
        else
        {
            if (repeatTip != null)
                repeatTip.SetActive(false);
        }
        if (GameCenter.rechargeRewardMng.SingleRedPoint.Count != 0)
        {
            if (singleTip != null)
                singleTip.SetActive(true);
        }
        else
        {
            if (singleTip != null)
                singleTip.SetActive(false);
        }
        // giftTip combines four collections; a single non-empty one is enough to show it.
        if (GameCenter.rechargeRewardMng.DayChargeRedPoint.Count != 0 || GameCenter.rechargeRewardMng.DaySpendRedPoint.Count != 0 
            || GameCenter.rechargeRewardMng.AllChargeRedPoint.Count != 0 || GameCenter.rechargeRewardMng.AllSpendRedPoint.Count != 0)
        {
            if (giftTip != null)
                giftTip.SetActive(true);
        }
        else
        {
            if (giftTip != null)
                giftTip.SetActive(false);
        }
    }

    private void RefTimes()
    {
        if(timeLab != null)
        {
            timeLab.gameObject.SetActive(true);
            // ActivitiesTimes is passed straight to the timer as the remaining amount, e.g. 3600
            // starts the countdown at 3600; 0 or below hides the daily-charge tab at once.
            if (GameCenter.commonHeroEquipMng.ActivitiesTimes > 0)
            {
                timeLab.StartIntervalTimer(GameCenter.commonHeroEquipMng.ActivitiesTimes);
                // Assigning with = replaces any earlier onTimeOut handler, so calling RefTimes
                // again leaves exactly one handler on the timer.
                timeLab.onTimeOut = (GameObject x) => {
                    timeLab.gameObject.SetActive(false);
                    continueToggle.gameObject.SetActive(false);
                    continueToggle.Set(false);
                    gridToggle.Reposition();
                };
            }
            else
            {
                timeLab.gameObject.SetActive(false);
                continueToggle.gameObject.SetActive(false);
                continueToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }
    private void HideSingleRecharge()
    {
        //累计充值
        if(singleTime != null)
        {
            singleTime.gameObject.SetActive(true);
            // Remaining time is HasEnd minus the current timestamp: HasEnd 5000 with TimeNowToInt
            // 4400 starts the countdown at 600. A HasEnd of 0 or below hides the tab without any
            // countdown.
            if(curSingleRechargeInfo.HasEnd > 0)
            {
                singleTime.StartIntervalTimer(curSingleRechargeInfo.HasEnd - TimeStamp.TimeNowToInt());
                gridToggle.Reposition();
                // On timeout the tab is hidden and unchecked, and CloseChargeRewardWnd releases
                // whichever sub-window curSelectToggle names at that moment.
                singleTime.onTimeOut = (GameObject x) => {
                    singleTime.gameObject.SetActive(false);
                    singleToggle.gameObject.SetActive(false);
                    singleToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                // The timer object itself stays active here because it was switched on just above;
                // only the tab is hidden.
                singleToggle.gameObject.SetActive(false);
                singleToggle.Set(false);
                gridToggle.Reposition();
            }
        }
        //单笔返利
        if(repeatTime != null)
        {
            repeatTime.gameObject.SetActive(true);
            // Same rule as above with the repeat snapshot: HasEnd above 0 starts a countdown of
            // HasEnd minus the current timestamp, otherwise the tab is hidden.
            if(curRepeatRechargeInfo.HasEnd > 0)
            {
                repeatTime.StartIntervalTimer(curRepeatRechargeInfo.HasEnd - TimeStamp.TimeNowToInt());
                gridToggle.Reposition();
                repeatTime.onTimeOut = (GameObject x) => {
                    repeatTime.gameObject.SetActive(false);
                    repeatToggle.gameObject.SetActive(false);
                    repeatToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                repeatToggle.gameObject.SetActive(false);
                repeatToggle.Set(false);
                gridToggle.Reposition();
            }
        }
        //充值好礼
        if(giftTime != null)
        {
            giftTime.gameObject.SetActive(true);
            // Same rule again for the gift snapshot.
            if(curGiftRechargeInfo.HasEnd > 0)
            {
                giftTime.StartIntervalTimer(curGiftRechargeInfo.HasEnd - TimeStamp.TimeNowToInt());
                gridToggle.Reposition();
                giftTime.onTimeOut = (GameObject x) => {
                    giftTime.gameObject.SetActive(false);
                    giftToggle.gameObject.SetActive(false);
                    giftToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                giftToggle.gameObject.SetActive(false);
                giftToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    //HideGmChargeRankToggle
    private void HideGmChargeRankToggle()
    {
        if(rechargeRankTime != null)
        {
            rechargeRankTime.gameObject.SetActive(true);
            // These GM activities measure remaining time against mainPlayerMng.CurTime, not
            // TimeStamp: RechargeEndTime 9000 with CurTime 8000 starts at 1000.
            if (GameCenter.gmActivityMng.RechargeEndTime > 0)
            {
                rechargeRankTime.StartIntervalTimer(GameCenter.gmActivityMng.RechargeEndTime - GameCenter.mainPlayerMng.CurTime);
                gridToggle.Reposition();
                // Reached again through OnRechargeActivityTimeEvent, which reassigns this handler
                // and restarts the timer with the new end time.
                rechargeRankTime.onTimeOut = (GameObject x) =>
                {
                    rechargeRankTime.gameObject.SetActive(false);
                    rechargeRankToggle.gameObject.SetActive(false);
                    rechargeRankToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                rechargeRankToggle.gameObject.SetActive(false);
                rechargeRankToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    private void HideGmConsumeRankToggle()
    {
        if(consumeRankTime != null)
        {
            consumeRankTime.gameObject.SetActive(true);
            // Same rule with ConsumeEndTime: a positive end starts a countdown against CurTime, 0
            // or below hides the consume-rank tab immediately.
            if(GameCenter.gmActivityMng.ConsumeEndTime > 0)
            {
                consumeRankTime.StartIntervalTimer(GameCenter.gmActivityMng.ConsumeEndTime - GameCenter.mainPlayerMng.CurTime);
                gridToggle.Reposition();
                consumeRankTime.onTimeOut = (GameObject x) =>
                {
                    consumeRankTime.gameObject.SetActive(false);
                    consumeRankToggle.gameObject.SetActive(false);
                    consumeRankToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                consumeRankToggle.gameObject.SetActive(false);
                consumeRankToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    private void RefreshRechargeActivity()
    {
        if(continueRechargeToggle != null)
        {
            continueRechargeTime.gameObject.SetActive(true);
            // Here an end time already reached also hides the tab at once, because endTime must
            // exceed CurTime as well as be positive; endTime 500 with CurTime 800 goes to the else
            // branch.
            if (GameCenter.rechargeRewardMng.endTime > 0 && GameCenter.rechargeRewardMng.endTime > GameCenter.mainPlayerMng.CurTime)
            {
                continueRechargeTime.StartIntervalTimer(GameCenter.rechargeRewardMng.endTime - GameCenter.mainPlayerMng.CurTime);
                gridToggle.Reposition();
                // The timeout hides and unchecks the tab and repositions the grid.
                continueRechargeTime.onTimeOut = (GameObject x) =>
                {
                    continueRechargeToggle.gameObject.SetActive(false);                    
                    continueRechargeToggle.Set(false);
                    gridToggle.Reposition();
                };
            }
            else
            {
                continueRechargeToggle.gameObject.SetActive(false);
                continueRechargeToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    private void HideTimeLimitBag()
    {
        if(timeLimitBagTime != null)
        {
            timeLimitBagTime.gameObject.SetActive(true);
            // Same rule with LimitBagEndTime against CurTime; OnLimitBagEndTimeEvent reruns this
            // when the end time changes.
            if(GameCenter.gmActivityMng.LimitBagEndTime > 0)
            {
                timeLimitBagTime.StartIntervalTimer(GameCenter.gmActivityMng.LimitBagEndTime - GameCenter.mainPlayerMng.CurTime);
                gridToggle.Reposition();
                timeLimitBagTime.onTimeOut = (GameObject x) =>
                {
                    timeLimitBagTime.gameObject.SetActive(false);
                    timeLimitBagToggle.gameObject.SetActive(false);
                    timeLimitBagToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                timeLimitBagToggle.gameObject.SetActive(false);
                timeLimitBagToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    private void HideFullChargeToggle()
    {
        if(fullChargeToggle != null)
        {
            // This method can only hide: an AllRechargeActId of 0 removes the full-charge tab, and
            // any other value leaves the tab's visibility untouched. The countdown for that tab is
            // set up separately in FullChargeToggle.
            if(GameCenter.gmActivityMng.AllRechargeActId == 0)
            {
                fullChargeToggle.gameObject.SetActive(false);
                fullChargeToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    private void FullChargeToggle()
    {
        if(allChargeRankTime != null)
        {
            allChargeRankTime.gameObject.SetActive(true);
            // Called from OnOpen when AllRechargeRankWnd already exists and from the coroutine
            // after a successful parse; AllRechargeEndTime 0 or below hides the tab.
            if(GameCenter.gmActivityMng.AllRechargeEndTime > 0)
            {
                allChargeRankTime.StartIntervalTimer(GameCenter.gmActivityMng.AllRechargeEndTime - GameCenter.mainPlayerMng.CurTime);
                gridToggle.Reposition();
                allChargeRankTime.onTimeOut = (GameObject x) =>
                {
                    allChargeRankTime.gameObject.SetActive(false);
                    fullChargeToggle.gameObject.SetActive(false);
                    fullChargeToggle.Set(false);
                    gridToggle.Reposition();
                    CloseChargeRewardWnd();
                };
            }
            else
            {
                fullChargeToggle.gameObject.SetActive(false);
                fullChargeToggle.Set(false);
                gridToggle.Reposition();
            }
        }
    }

    //全服充值数据
    private void AllServerRank()
    {
        // Running the request as a coroutine lets the HTTP download span frames without blocking
        // OnOpen.
        StartCoroutine(GetAllRechargeRankData());
    }

    IEnumerator GetAllRechargeRankData()
    {
        string WebArthonyInereacteUrl = string.Empty;
        // isInsideTest picks between two endpoints; both send the AllRechargeActId held at this
        // moment as the ActId query value.
        if (GameCenter.instance.isInsideTest)
        {
            WebArthonyInereacteUrl = string.Format("http://203.0.113.10:9000/aut/getRechargeTop?ActId={0}", GameCenter.gmActivityMng.AllRechargeActId);
        }
        else
        {
            WebArthonyInereacteUrl = string.Format("http://rank-service.example/aut/getRechargeTop?ActId={0}", GameCenter.gmActivityMng.AllRechargeActId);
        }
        WWW getRechargeTops = new WWW(WebArthonyInereacteUrl);
        // Yielding a WWW resumes the coroutine once the download has finished or failed.
        yield return getRechargeTops;

        // On a network error nothing in gmActivityMng is changed and FullChargeToggle is not
        // called, so the tab keeps whatever state OnOpen gave it.
        if (getRechargeTops.isDone && string.IsNullOrEmpty(getRechargeTops.error))
        {
           
            JsonData data = JsonMapper.ToObject(getRechargeTops.text);
            // ErrorCode 0 means success; any other value logs ErrorMsg and zeroes the state below.
            if ((int)data["ErrorCode"] == 0)
            {
                if(data["Data"] != null)
                {
                    // These Data fields arrive as strings and are converted with int.Parse; a
                    // non-numeric value throws, ending the coroutine before any later field is
                    // stored. AllRechargeActId is overwritten with the id the reply returns.
                    GameCenter.gmActivityMng.AllRechargeActId = int.Parse((string)data["Data"]["act_id"]);
                    GameCenter.gmActivityMng.AllState = int.Parse((string)data["Data"]["state"]);
                    GameCenter.gmActivityMng.AllRechargeStartTime = int.Parse((string)data["Data"]["starttime"]);
                    GameCenter.gmActivityMng.AllRechargeEndTime = int.Parse((string)data["Data"]["endtime"]);
                    GameCenter.gmActivityMng.AllRechargeDes = (string)data["Data"]["description"];
                    GameCenter.gmActivityMng.AllRechargeName = (string)data["Data"]["name"];
                    GameCenter.gmActivityMng.AwardTime = (string)data["Data"]["award_time"];
                    // Each element of Data.data becomes one AllRechargeRankData whose ranking,
                    // money and role name are copied directly from the JSON.
                    for (int i = 0; i < data["Data"]["data"].Count; i++)
                    {
                        AllRechargeRankData temp = new AllRechargeRankData();
                        temp.indexId = (int)data["Data"]["data"][i]["indexId"];
                        temp.rank = (string)data["Data"]["data"][i]["ranking"];
                        temp.money = (int)data["Data"]["data"][i]["money"];
                        temp.roleName = (string)data["Data"]["data"][i]["rolename"];
                        temp.items.Clear();
                        temp.itemsAll.Clear();
                        // items and itemsAll are optional; when one is absent its list stays empty
                        // after the Clear calls above.
                        if (data["Data"]["data"][i]["items"] != null)
                        {
                            for (int j = 0; j < data["Data"]["data"][i]["items"].Count; j++)
                            {
                                ItemValue t = new ItemValue();
                                t.eid = (int)data["Data"]["data"][i]["items"][j]["id"];
                                t.count = (int)data["Data"]["data"][i]["items"][j]["num"];
                                temp.items.Add(t);
                            }
                        }

                        if (data["Data"]["data"][i]["itemsAll"] != null)
                        {
                            for (int x = 0; x < data["Data"]["data"][i]["itemsAll"].Count; x++)
                            {
                                ItemValue t2 = new ItemValue();
                                t2.eid = (int)data["Data"]["data"][i]["itemsAll"][x]["id"];
                                t2.count = (int)data["Data"]["data"][i]["itemsAll"][x]["num"];
                                temp.itemsAll.Add(t2);
                            }
                        }

                        // Entries are keyed by the ranking string: a repeated ranking replaces the
                        // earlier entry, so the last one wins. Ranks from earlier fetches that are
                        // missing from this reply stay in the dictionary.
                        if (!GameCenter.gmActivityMng.allRechargeRankDic.ContainsKey(temp.rank))
                        {
                            GameCenter.gmActivityMng.allRechargeRankDic.Add(temp.rank, temp);
                        }
                        else
                        {
                            GameCenter.gmActivityMng.allRechargeRankDic[temp.rank] = temp;
                        }
                    }
                    // The countdown starts only after all ranking data has been stored, so the tab
                    // appears with its data in place.
                    FullChargeToggle();
                }
                else
                {
                    Debug.LogError("全服充值排行数据为null");
                    // Zeroing AllState and AllRechargeEndTime means a later FullChargeToggle call
                    // hides the tab instead of starting a countdown; the tab itself is not changed
                    // here.
                    GameCenter.gmActivityMng.AllState = 0;
                    GameCenter.gmActivityMng.AllRechargeEndTime = 0;
                }
            }
            else
            {
                Debug.LogError("其他错误: " + (string)data["ErrorMsg"]);
                GameCenter.gmActivityMng.AllState = 0;
                GameCenter.gmActivityMng.AllRechargeEndTime = 0;
            }
        }
    }
}
