/*
 * Shows one reward entry, either a seven-day sign-in, player-level or online reward depending on
 * type. It looks up the entry's info in GameCenter.commonRewardMng's lists and fills the item
 * container, the description label and the button-state objects from it. While enabled it listens
 * to the manager's claim-success, online-data and timeout events, and OnDisable removes the same
 * six handlers. Clicking the get button sends the matching request to the manager. For online
 * rewards, a countdown timer tells the manager the reward can be claimed once it runs out.
 */
using UnityEngine;
using System;

public class CommonRewardItem : MonoBehaviour
{
    public/** 第几天 */int days = 1;
    public/** 角色等级 */int playerLevel = 10;
    public/** onlineID */int onlineID = 1;
    public/** 倒计时器 */UITimer timer;
    public/** 描述 */UILabel rewardDes;
    /// <summary>
    /// Indexed by reward state: element i is shown only when the state's integer value equals i + 1
    /// (see SetBtn).
    /// </summary>
    public/** 按钮样式 */GameObject[] stateObj;
    public/** 领取按钮 */UIButton getBtn;
    public/** 奖励系统类型 */RewardSystemType type = RewardSystemType.SevenDaysReward;
    public/** 格子容器 */ItemUIContainer container;
    /// <summary>
    /// The seven-day and level infos are looked up once and then kept; the online info is looked up
    /// again on every Refresh.
    /// </summary>
    protected/** 7天签到 */SevenDaysRewardInfo curSevenDaysRewardInfo;
    protected/** 等级签到 */PlayerLevelRewardInfo curPlayerLevelRewardInfo;
    protected/** 在线奖励 */OnlineRewardInfo curOnlineRewardInfo;

    private void Awake()
    {
        if (getBtn != null)
        {
            // A missing button only logs an error, so the entry still displays but cannot be
            // clicked.
            UIEventListener.Get(getBtn.gameObject).onClick = ClickGetReward;
        }
        else
        {
            Debug.LogError("福利预制getBtn引用丢失");
        }
    }

    private void Update()
    {
        // Each frame, pins the container to local position (-273, 0, 0) whenever its y is not -30.
        if (container.transform.localPosition.y != -30)
        {
            container.transform.localPosition = new Vector3(-273, 0, 0);
        }
    }

    private void OnEnable()
    {
        // Refresh runs before the handlers are attached, so the entry is filled from the manager's
        // current lists on every enable.
        Refresh();
        GameCenter.commonRewardMng.GetSevenDaysSuccessEvent += RefreshSevenDaysReward;
        GameCenter.commonRewardMng.GetPlayerLevelSuccessEvent += RefreshPlayerLevelReward;
        GameCenter.commonRewardMng.GetOnlineSuccessEvent += RefreshOnlineReward;
        GameCenter.commonRewardMng.GetOnlineDataEvent += Refresh;
        // Attached after Refresh on the same event, so Refresh has re-read curOnlineRewardInfo
        // before GetOnlineData computes the countdown from it.
        GameCenter.commonRewardMng.GetOnlineDataEvent += GetOnlineData;
        GameCenter.commonRewardMng.OnlineTimeIsEndEvent += Refresh;
    }

    private void OnDisable()
    {
        GameCenter.commonRewardMng.GetSevenDaysSuccessEvent -= RefreshSevenDaysReward;
        GameCenter.commonRewardMng.GetPlayerLevelSuccessEvent -= RefreshPlayerLevelReward;
        GameCenter.commonRewardMng.GetOnlineSuccessEvent -= RefreshOnlineReward;
        GameCenter.commonRewardMng.GetOnlineDataEvent -= Refresh;
        GameCenter.commonRewardMng.GetOnlineDataEvent -= GetOnlineData;
        GameCenter.commonRewardMng.OnlineTimeIsEndEvent -= Refresh;
    }

    #region 刷新
    /// <summary>
    /// 刷新
    /// </summary>
    private void Refresh()
    {
        if (type == RewardSystemType.SevenDaysReward)
        {
            // If Find returns null, RefreshSevenDaysReward returns early, the cache stays null,
            // and the lookup is retried on the next Refresh.
            if (curSevenDaysRewardInfo == null)
            {
                curSevenDaysRewardInfo = GameCenter.commonRewardMng.sevenDaysInfoList.Find(info => info.Days ==  days);
                RefreshSevenDaysReward();
            }
        }
        else if (type == RewardSystemType.PlayerLevelReward)
        {
            if (curPlayerLevelRewardInfo == null)
            {
                curPlayerLevelRewardInfo = GameCenter.commonRewardMng.playerLevelInfoList.Find(info => info.Level == playerLevel);
                RefreshPlayerLevelReward();
            }
        }
        else if (type == RewardSystemType.OnlineReward)
        {
            curOnlineRewardInfo = GameCenter.commonRewardMng.onlineInfoList.Find(info => info.id == onlineID);
            RefreshOnlineReward();
        }
    }

    /// <summary>
    /// 刷新7天签到奖励
    /// </summary>
    public void RefreshSevenDaysReward()
    {
        if (curSevenDaysRewardInfo == null)
            return;

        container.RefreshItems(curSevenDaysRewardInfo.rewardList, curSevenDaysRewardInfo.rewardList.Count, curSevenDaysRewardInfo.rewardList.Count);
        rewardDes.text = "[b]" + curSevenDaysRewardInfo.RewardDes;
        SetBtn(curSevenDaysRewardInfo.rewardState);
    }

    /// <summary>
    /// 刷新等级签到奖励
    /// </summary>
    public void RefreshPlayerLevelReward()
    {
        if (curPlayerLevelRewardInfo == null)
            return;

        container.RefreshItems(curPlayerLevelRewardInfo.rewardList, curPlayerLevelRewardInfo.rewardList.Count, curPlayerLevelRewardInfo.rewardList.Count);
        // Runs after RefreshItems so that each icon in the refilled cells is switched on again.
        IconHideBug();
        rewardDes.text = "[b]" + curPlayerLevelRewardInfo.RewardDes;
        SetBtn(curPlayerLevelRewardInfo.rewardState);
    }

    /// <summary>
    /// 刷新在线奖励
    /// </summary>
    public void RefreshOnlineReward()
    {
        if (curOnlineRewardInfo == null)
            return;

        container.RefreshItems(curOnlineRewardInfo.rewardList, curOnlineRewardInfo.rewardList.Count, curOnlineRewardInfo.rewardList.Count);
        IconHideBug();
        rewardDes.text = "[b]" + curOnlineRewardInfo.RewardDes;
        SetBtn(curOnlineRewardInfo.rewardState);
    }
    #endregion

    #region 按钮
    public void ClickGetReward(GameObject _obj)
    {
        switch (type)
        {
            case RewardSystemType.SevenDaysReward:
                GameCenter.commonRewardMng.C2S_AskGetSevenDaysReward(days);
                break;

            case RewardSystemType.PlayerLevelReward:
                GameCenter.commonRewardMng.C2S_AskGetPlayerLevelReward(playerLevel);
                break;

            case RewardSystemType.OnlineReward:
                // Sends the whole info object rather than an id; it is null if no online entry
                // matched onlineID.
                GameCenter.commonRewardMng.C2S_AskGetOnlineReward(curOnlineRewardInfo);
                break;
        }
    }
    #endregion

    #region 监听成功委托
    public void RefreshSevenDaysReward(SevenDaysRewardInfo _info)
    {
        // Only an event for this entry's own day is applied. It swaps in the new info and updates
        // only the button, not the items or the description.
        if (curSevenDaysRewardInfo != null && _info.Days == curSevenDaysRewardInfo.Days)
        {
            curSevenDaysRewardInfo = _info;
            SetBtn(curSevenDaysRewardInfo.rewardState);
        }
    }

    public void RefreshPlayerLevelReward(PlayerLevelRewardInfo _info)
    {
        if (curPlayerLevelRewardInfo != null && _info.Level == curPlayerLevelRewardInfo.Level)
        {
            curPlayerLevelRewardInfo = _info;
            SetBtn(curPlayerLevelRewardInfo.rewardState);
        }
    }

    public void RefreshOnlineReward(OnlineRewardInfo _info)
    {
        if (curOnlineRewardInfo != null && _info.id == curOnlineRewardInfo.id)
        {
            curOnlineRewardInfo = _info;
            SetBtn(curOnlineRewardInfo.rewardState);
        }
    }

    public void GetOnlineData()
    {
        if (curOnlineRewardInfo == null)
            return;

        // For example, Time 600, curValue 200 and realtimeSinceStartup 50 give 600 - 200 + 50 =
        // 450, so the timer starts at 450. A result of zero or less hides the timer instead.
        int time = curOnlineRewardInfo.Time - curOnlineRewardInfo.curValue + (int)Time.realtimeSinceStartup;
        if (time > 0)
        {
            timer.gameObject.SetActive(true);
            timer.StartTimer(time);
            // Each call replaces the previous timeout handler, so only one callback, for this
            // entry's onlineID, is attached.
            timer.onTimeOut = (x) =>
             {
                 GameCenter.commonRewardMng.SetOnlieRewardCanGet(onlineID);
             };
        }
        else
        {
            timer.gameObject.SetActive(false);
        }
    }

    #endregion

    #region 设置领取按钮状态

    public void SetBtn(RewardState _state)
    {
        for (int i = 0; i < stateObj.Length; i++)
        {
            // Every object is hidden unless its index matches. For example, a state value of 2
            // shows only stateObj[1], while a value of 0, or one above stateObj.Length, hides all
            // of them.
            stateObj[i].SetActive((int)_state == i + 1);
        }
    }
    #endregion

    /// <summary>
    /// 奖励图标隐藏bug处理
    /// </summary>
    protected void IconHideBug()
    {
        // Reads girdDic by integer key 0 to Count - 1 and switches each cell's item icon back on.
        for (int i = 0; i < container.girdDic.Count; i++)
        {
            container.girdDic[i].itemIcon.gameObject.SetActive(true);
        }
    }
}
