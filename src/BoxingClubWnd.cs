/*
 * Drives the boxing club tower window. Awake requests tower data and wires the buttons. HandEvent
 * subscribes to the manager so that data, reset and sweep notices rerun UpdateData, and
 * first-reward notices refresh the reward panel and its effect. UpdateData hides the pooled reward
 * items, fills the rank, score and counter labels from BoxClubInfo, and sets the button states. It
 * then updates the five level slots, the reward preview and the first-pass effect. The challenge,
 * sweep and reset buttons only send requests; the window changes when the manager raises its
 * events.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;

public class BoxingClubWnd : GUIBase
{
    /// <summary>
    /// Number of level slots; levelObjs must hold this many objects, which get slot indexes 0 to 4.
    /// </summary>
    private const int MAX_LEVEL_SHOW = 5;
    /// <summary>
    /// Minimum MaxTower at which UpdateData first enables the reset button.
    /// </summary>
    private const int ENABLE_RESET_LEVEL = 5;

    public GameObject resetBtn;
    public GameObject viewRankBtn;
    public GameObject challengeBtn;
    public GameObject sweepBtn;
    public GameObject firstPassBtn;
    public GameObject firstPassEffect;

    public UIGrid grid;

    public UILabel myRankLabel;
    public UILabel myScoreLabel;
    public UILabel resetCntLabel;
    public UILabel sweepLabel;

    public BoxingClubFirstRewardWnd BoxClubFirstWnd;

    public GameObject[] levelObjs = new GameObject[MAX_LEVEL_SHOW];

    private BoxingClubInfo boxClubInfo;

    /// <summary>
    /// Reward items keyed by drop-list index and reused across refreshes; ResetWnd hides them all
    /// before each fill.
    /// </summary>
    Dictionary<int, ItemUI> DropItems = new Dictionary<int, ItemUI>();

    void Awake()
    {
        // The reply arrives later through OnGetBoxClubInfo, which HandEvent binds to UpdateData.
        GameCenter.boxingClubMng.C2S_GetClimbTowerData();

        UIEventListener.Get(resetBtn).onClick = OnClickResetBtn;
        UIEventListener.Get(viewRankBtn).onClick = OnClickViewRankBtn;
        UIEventListener.Get(challengeBtn).onClick = OnClickChallengeBtn;
        UIEventListener.Get(sweepBtn).onClick = OnClickSweepBtn;

        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
    }


    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        // Subscribing with true and unsubscribing with false must stay symmetrical; a handler left
        // attached is still invoked by the manager after the window unbinds.
        if (_bind)
        {
            GameCenter.boxingClubMng.OnGetBoxClubInfo += UpdateData;
            GameCenter.boxingClubMng.OnBoxClubReset += onBoxClubReset;
            GameCenter.boxingClubMng.OnBoxClubSweep += onBoxClubSweep;
            GameCenter.boxingClubMng.OnBoxClubFirsetReward += onBoxClubPick;
        }
        else
        {
            GameCenter.boxingClubMng.OnGetBoxClubInfo -= UpdateData;
            GameCenter.boxingClubMng.OnBoxClubReset -= onBoxClubReset;
            GameCenter.boxingClubMng.OnBoxClubSweep -= onBoxClubSweep;
            GameCenter.boxingClubMng.OnBoxClubFirsetReward -= onBoxClubPick;
        }
    }

    private void UpdateResetBtnState(bool _enable)
    {
        resetBtn.GetComponent<UIButton>().isEnabled = _enable;
    }

    private void UpdateSweepBtnState(bool _enable)
    {
        sweepBtn.GetComponent<UIButton>().isEnabled = _enable;
    }

    private void onBoxClubReset()
    {
        UpdateData();
    }

    private void onBoxClubSweep()
    {
        UpdateData();
    }

    private void onBoxClubPick()
    {
        if(BoxClubFirstWnd != null)
        {
            BoxClubFirstWnd.UpdatePanel();
        }
        UpdateFRewardEffect();
    }

    private void UpdateFRewardEffect()
    {
        if(firstPassEffect)
        {
            // A null reward list hides the effect; otherwise it shows only when at least one
            // first-pass reward has stat 1.
            if(boxClubInfo.Rewards == null)
            {
                firstPassEffect.SetActive(false);
                return;
            }
            bool bshow = false;
            foreach (climb_tower_first_reward data in boxClubInfo.Rewards)
            {
                if (data.stat == 1)
                {
                    bshow = true;
                    break;
                }
            }
            firstPassEffect.SetActive(bshow);
        }

    }

    /// <summary>
    /// 数据更新
    /// </summary>
    private void UpdateData()
    {
        // Reward items are hidden first so that entries not refilled below stay hidden, including
        // when the data is missing.
        ResetWnd();

        boxClubInfo = GameCenter.boxingClubMng.BoxClubInfo;
        if (boxClubInfo == null)
        {
            Debug.LogWarning("Socket Data Error!");
            return;
        }

        myRankLabel.text = boxClubInfo.Rank.ToString();
        myScoreLabel.text = boxClubInfo.MaxTower.ToString();
        resetCntLabel.text = boxClubInfo.Times.ToString();
        // The sweep label shows the best tower reached, the same value as the score label.
        sweepLabel.text = boxClubInfo.MaxTower.ToString();

        VIPexpRef vipCfg = ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.VipLev);
        if (null != vipCfg)
        {

        }

        // Reset is first enabled once MaxTower reaches 5.
        if (boxClubInfo.MaxTower >= ENABLE_RESET_LEVEL)
            UpdateResetBtnState(true);
        else
            UpdateResetBtnState(false);


        // Sweep is available only while the current tower is below the best reached; CurrentTower
        // 3 with MaxTower 7 enables it, and 7 with 7 disables it.
        if (boxClubInfo.CurrentTower >= boxClubInfo.MaxTower)
            UpdateSweepBtnState(false);
        else
            UpdateSweepBtnState(true);

        UpdateLevel();

        UpdateReward();

        UpdateFRewardEffect();

        // This overload runs last and replaces the MaxTower-based reset state: the button ends up
        // enabled only when Times is above zero.
        UpdateResetBtnState();
    }

    /// <summary>
    /// 更新实例
    /// </summary>
    private void UpdateLevel()
    {
        // Each slot object gets a BoxingClubLevel component if it lacks one, then is filled with
        // its index.
        for (int i = 0; i < MAX_LEVEL_SHOW; i++)
        {
            BoxingClubLevel components = levelObjs[i].GetComponent<BoxingClubLevel>();
            if (components == null)
            {
                components = levelObjs[i].AddComponent<BoxingClubLevel>();
            }

            components.UpdateData(i);
        }
    }

    private void UpdateReward()
    {
        // Rewards come from the config for CurrentTower; when that id has no entry, for example
        // past the last level, the previous id is used.
        BoxingClubRef cfg = ConfigMng.Instance.GetBoxingClubRef(boxClubInfo.CurrentTower);
        if (cfg == null)
        {
            cfg = ConfigMng.Instance.GetBoxingClubRef(boxClubInfo.CurrentTower - 1);
            if(cfg == null)
            {
                Debug.LogWarning("BoxingClubRef Error ! id :" + boxClubInfo.CurrentTower);
                return;
            }
        }

        List<DropContentRef> drops = ConfigMng.Instance.GetDropItemListByDropId(cfg.customsReward);
        if (null == drops)
        {
            Debug.LogWarning("Drop Id Is not Exist ! id :" + cfg.customsReward);
            return;
        }

        for (int i = 0; i < drops.Count; ++i)
        {
            EquipmentInfo item = new EquipmentInfo(drops[i].rewardItemId, drops[i].rewardNum, EquipmentBelongTo.PREVIEW);
            // Only items for the player's profession, or with NeedProf 0, are shown; skipped
            // indexes keep their pooled item hidden.
            if (item.NeedProf == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || 0 == item.NeedProf)
            {
                // An item is created for an index the first time it is needed and refilled on
                // later refreshes.
                if (!DropItems.ContainsKey(i))
                {
                    ItemUI ui = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                    ui.FillInfo(item);
                    DropItems[i] = ui;
                    DropItems[i].gameObject.SetActive(true);
                }
                else
                {
                    DropItems[i].FillInfo(item);
                    DropItems[i].gameObject.SetActive(true);
                }
            }
        }

        // The grid is repositioned after visibility changes so hidden items leave no gaps.
        grid.Reposition();


    }

    private void ResetWnd()
    {
        foreach (ItemUI dropItem in DropItems.Values)
        {
            if (dropItem != null && dropItem.gameObject!=null)
            {
                dropItem.gameObject.SetActive(false);
            }
        }
    }

    private void UpdateResetBtnState()
    {
        if (boxClubInfo == null)
        {
            return;
        }
        if (resetBtn == null)
        {
            return;
        }

        if (boxClubInfo.Times > 0)
        {
            resetBtn.GetComponent<UIButton>().isEnabled = true;
        }
        else
        {
            resetBtn.GetComponent<UIButton>().isEnabled = false;
        }
    }

    /// <summary>
    /// 重置按钮的回调函数
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickResetBtn(GameObject obj)
    {
        if (boxClubInfo == null)
        {
            return;
        }

        // Reset first shows a confirmation message; the reset request is sent only from that
        // message's callback.
        if (boxClubInfo.Times > 0)
        {
            GameCenter.messageMng.AddClientMsg(EB_MSG.BOXING_CLUB_RESET, 
                delegate (object[] objs) 
                { 
                    GameCenter.boxingClubMng.C2S_ClimbTowerReset(); 
                }
                );
        }
    }


    private void OnClickViewRankBtn(GameObject obj)
    {
        // Opens the rankings on the arena button type with boxing data selected.
        RankingWnd.OpenRankingWndByType(RankingButtonType.Arena, RankingDataType.Box);
    }

    private void OnClickChallengeBtn(GameObject obj)
    {
        // A CurrentTower beyond the table size means every level is cleared, so a max-level
        // message is shown instead of a challenge request.
        if(GameCenter.boxingClubMng.BoxClubInfo.CurrentTower > ConfigMng.Instance.GetBoxingClubRefTable().Count)
        {
            GameCenter.messageMng.AddClientMsg(EB_MSG.MAX_LEVEL);
        }
        else
            GameCenter.boxingClubMng.C2S_ClimbTowerChallenge();
    }

    private void OnClickSweepBtn(GameObject obj)
    {
        // Only sends the request; the refresh comes through OnBoxClubSweep.
        GameCenter.boxingClubMng.C2S_ClimbTowerSweep();
    }
}
