/*
 * Drives the arena window: it asks the arena manager for arena info when created, then redraws
 * whenever the manager raises its events. RefreshTime is the main path: it copies the manager's
 * ArenaData into curData, fills the rank, power and remaining-challenge labels, starts the
 * cooldown display, fills the opponent slots and shows the rank rewards. Other handlers read
 * curData, so they depend on RefreshTime having run. Buttons send requests to the arena manager
 * and see the results through the same events, or show client messages when a rank or diamond
 * check fails.
 */
using LitJson;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ArenaWnd : GUIBase
{
    /// <summary>
    /// 头像
    /// </summary>
    public UISprite headIcon;
    /// <summary>
    /// 排名
    /// </summary>
    public UILabel rankLab;
    /// <summary>
    /// 战力
    /// </summary>
    public UILabel fightLab;
    /// <summary>
    /// 随从界面
    /// </summary>
    public GameObject entourageObj;
    /// <summary>
    /// 荣誉商店
    /// </summary>
    public GameObject hornorMallObj;
    /// <summary>
    /// 次数
    /// </summary>
    public UILabel leftTimesLab;
    /// <summary>
    /// 挑战中
    /// </summary>
    public GameObject chanllengeObj;
    /// <summary>
    /// 倒计时
    /// </summary>
    public UITimer timer;
    /// <summary>
    /// 战报
    /// </summary>
    public GameObject recordObj;
    /// <summary>
    /// 战报信息
    /// </summary>
    public UILabel recordLab;

    public UISprite entourageIcon;

    public GameObject noRankObj;

    public UIGrid rewardFather;
    /// <summary>
    /// Reward widgets keyed by their index in the drop list; they are kept across refreshes and
    /// refilled rather than recreated.
    /// </summary>
    Dictionary<int, ItemUI> allItems = new Dictionary<int, ItemUI>();

    public GameObject changeEntourageBtn;
    public GameObject adversoryBtn;
    /// <summary>
    /// 3个挑战人的格子
    /// </summary>
    public ArenaItem[] items = new ArenaItem[3];

    /// <summary>
    /// Assigned only in RefreshTime from the arena manager's ArenaData.
    /// </summary>
    protected ArenaData curData;
    void Awake()
    {
        //请求竞技场界面
        GameCenter.arenaMng.C2S_AskArenaInfo();
        recordObj.SetActive(false);
        entourageObj.SetActive(false);
        //互斥
        mutualExclusion = true;
        if (changeEntourageBtn != null)
        {
            UIEventListener.Get(changeEntourageBtn).onClick = ClickEntourage;
        }
        if (adversoryBtn != null)
        {
            UIEventListener.Get(adversoryBtn).onClick = ClickChangeChallengers;
        }
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        headIcon.spriteName = GameCenter.mainPlayerMng.MainPlayerInfo.IconName;
        RefreshEntourageIcon();
        Refresh();
    }
    //界面关闭
    protected override void OnClose()
    {
        base.OnClose();
        //关闭当前界面置空下个将要跳转的界面
        InventoryUtility.SetNextWndType(GUIType.NONE, SubGUIType.NONE);
    }

    /// <summary>
    /// Subscribes with true and removes the same five handlers with false; the two lists must stay
    /// matched or a handler would stay attached after unbinding and fire twice after the next bind.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.arenaMng.OnChallengersChangeEvent += RefreshOpponent;
            GameCenter.arenaMng.OnGetArenaEvent += RefreshTime;
            GameCenter.arenaMng.OnGetRecordEvent += CheckRecord;
            GameCenter.arenaMng.OnRefreshSuccessEvent += Refresh;
            GameCenter.entourageMng.OnUsingEntourageChangeEvent += RefreshEntourageIcon;
        }
        else
        {
            GameCenter.arenaMng.OnGetArenaEvent -= RefreshTime;
            GameCenter.arenaMng.OnChallengersChangeEvent -= RefreshOpponent;
            GameCenter.arenaMng.OnGetRecordEvent -= CheckRecord;
            GameCenter.arenaMng.OnRefreshSuccessEvent -= Refresh;
            GameCenter.entourageMng.OnUsingEntourageChangeEvent -= RefreshEntourageIcon;
        }
    }
    //清理界面
    void Refresh()
    {
        // Runs on a successful refresh and hides the cooldown overlay that RefreshTime shows while
        // refreshTime is nonzero.
        chanllengeObj.SetActive(false);
    }
    //更新随从头像
    void RefreshEntourageIcon()
    {
        if (GameCenter.entourageMng.CurUsingEntourageInfo == null)
        {
            entourageIcon.spriteName = "i_h_019c";
        }
        else
        {
            entourageIcon.spriteName = GameCenter.entourageMng.CurUsingEntourageInfo.HeadIcon;
        }
    }
    //刷新时间
    void RefreshTime()
    {
        curData = GameCenter.arenaMng.ArenaData;
        //排名
        rankLab.text = "[b]" + curData.rank;
        //战力
        fightLab.text = "[b]" + curData.fightValue;
        //剩余次数
        leftTimesLab.text = "[b]" + curData.challengeNum;
        // A nonzero refreshTime shows the overlay and starts the countdown; zero leaves the
        // overlay as it was.
        if (curData.refreshTime != 0)
        {
            chanllengeObj.SetActive(true);
            //倒计时
            timer.StartTimer(curData.refreshTime + (int)Time.realtimeSinceStartup);
            // StartTimer gets refreshTime plus whole seconds since startup, e.g. 300 with 1000.4 s
            // elapsed gives 1300. The handler is assigned with =, so each refresh replaces it; on
            // timeout it hides the overlay and sets CanChallenge on the manager.
            timer.onTimeOut = delegate (GameObject x)
            {
                chanllengeObj.SetActive(false);
                GameCenter.arenaMng.CanChallenge = true;
            };
        }
        RefreshOpponent();
        // Every reward widget is hidden first, so a shorter reward list or no rank leaves no stale
        // items; RefreshReward reactivates the ones it fills.
        foreach (var item in allItems)
        {
            if (item.Value != null)
            {
                //不显示
                item.Value.gameObject.SetActive(false);
            }
        }
        if (noRankObj != null)
        {
            // Rank 0 is treated as unranked: the no-rank hint shows and no rewards are loaded.
            noRankObj.SetActive(curData.rank == 0);
        }
        if (curData.rank != 0)
        {
            //刷新排名奖励物品
            RefreshReward();
        }
    }
    void RefreshReward()
    {
        ArenaRewardRef refe = ConfigMng.Instance.GetArenaRewardRef(curData.rank);

        if (refe == null)
        {
            Debug.Log("null");
            return;
        }

        List<DropContentRef> list = ConfigMng.Instance.GetDropItemListByDropId(refe.weekReward);
        if(list!=null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                EquipmentInfo info = new EquipmentInfo(list[i].rewardItemId, list[i].rewardNum, EquipmentBelongTo.PREVIEW);
                // Widgets are matched to drop entries by index: one is created only for an index
                // never used before, otherwise the existing one is refilled.
                if (!allItems.ContainsKey(i))
                {
                    ItemUI equipUI = ItemUI.CreatNew(rewardFather.transform, Vector3.zero, Vector3.one, true);
                    equipUI.FillInfo(info);
                    allItems[i] = equipUI;
                    allItems[i].gameObject.SetActive(true);
                }
                else
                {
                    //刷新数据
                    allItems[i].FillInfo(info);
                    allItems[i].gameObject.SetActive(true);
                }
            }
            if(this.rewardFather!=null)
            {
                rewardFather.Reposition();
            }  
        }
        else
        {
            Debug.LogError("掉落表找不到配置ID为：" + refe.weekReward + "的配置，为0请检查竞技场配表");
        }      
    }
    //刷新挑战人信息
    void RefreshOpponent()
    {
        // All slots are hidden first, so slots beyond the enemy count stay hidden.
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i] != null)
            {
                items[i].gameObject.SetActive(false);
            }
        }
        //根据挑战人的信息填写数据
        for (int i = 0; i < curData.enemyList.Count; i++)
        {
            // Extra enemies are ignored; e.g. four enemies with three slots fill only slots 0 to
            // 2.
            if(items.Length< i + 1)
            {
                break;
            }
            items[i].SetData(curData.enemyList[i], curData.challengeNum);
            items[i].gameObject.SetActive(true);
        }
    }
    void CheckRecord()
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < GameCenter.arenaMng.Record.Count; i++)
        {
            sb.Append(GameCenter.arenaMng.Record[i]);
            sb.Append("\n");
        }
        recordLab.text = sb.ToString();
        recordObj.SetActive(true);
    }
    public void ClickEntourage(GameObject obj)
    {
        entourageObj.SetActive(true);
    }
    public void ClickHornorMall()
    {

    }
    public void ClickRank()
    {
        RankingWnd.OpenRankingWndByType(RankingButtonType.Arena, RankingDataType.Arena);//调出排行榜的
    }
    //战报
    public void ClickRecord()
    {
        // The reply arrives through OnGetRecordEvent, which calls CheckRecord to write one line
        // per record and show the panel.
        GameCenter.arenaMng.C2S_AskRecord();
    }
    public void CloseRecord()
    {
        recordObj.SetActive(false);
    }
    //换挑战目标
    public void ClickChangeChallengers(GameObject obj)
    {
        // Ranks 1 to 14 get client message 167 instead of a request; rank 0 or any rank of 15 or
        // more asks for new challengers. E.g. rank 10 is refused, rank 15 is sent.
        if (curData.rank < 15 && curData.rank != 0)
        {
            GameCenter.messageMng.AddClientMsg(167);
        }
        else
        {
            GameCenter.arenaMng.C2S_RefreshChallengers();
        }       
    }
    //重置挑战
    public void ResetTime()
    {
        // Bound and unbound diamonds are added before comparing with 30: 10 bound plus 15 unbound
        // makes 25, so message 137 is shown with quickBuyDiamond as its callback instead of the
        // reset request.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.BindDiamondCount + GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount < 30)
        {
            GameCenter.messageMng.AddClientMsg(137, quickBuyDiamond);
        }
        else
        {
            GameCenter.arenaMng.C2S_AskResetCD();
        }
    }
    void quickBuyDiamond(params object[] args)
    {
        // Records the arena window as the next one to open, then switches to the charge window.
        InventoryUtility.SetNextWndType(GUIType.ARENE, SubGUIType.NONE);
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, GUIType.NONE);
    }
}
