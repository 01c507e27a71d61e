/*
 * Runs the wild boss browser window. OnOpen asks the server for a boss refresh, and the resulting
 * OnWildBossInfoUpdate or OnWildBossBlackListEvent calls Refresh, which builds or updates one
 * WildBossUI per wild boss config row and then selects one entry. Selection goes through
 * RefreshBossItem, the click callback of every entry. It stores the chosen BossWildRef in curDate
 * and fills the detail panel: name, place, refresh times, kill count, screen/cancel buttons and
 * the drop preview. Update then loads the model preview for curDate, and the go, transport, screen
 * and cancel buttons act on curDate.bossId.
 */
using System.Collections.Generic;
using UnityEngine;


public class WildBossWnd : GUIBase
{
    /// <summary>
    /// Boss list entries keyed by BossWildRef id and reused across refreshes.
    /// </summary>
    private Dictionary<int, WildBossUI> allItems = new Dictionary<int, WildBossUI>();
    /// <summary>
    /// Drop preview slots keyed by position from 0 upward with no gaps, because RefreshBossItem
    /// adds key i only after keys 0 to i-1 exist; HideItems relies on this.
    /// </summary>
    private Dictionary<int, ItemUI> bossDropItems = new Dictionary<int, ItemUI>();
    /// <summary>
    /// Drop item IDs that pass the profession filter for the last selected boss; cleared on each
    /// selection.
    /// </summary>
    private List<int> equipmentList = new List<int>();

    public UITexture modelTexture;
    public UILabel bossName;
    public UILabel time;
    public UILabel place;
    public UIGrid grid;
    public UIScrollView view;
    public UIGrid itemGrid;
    public UIButton goBtn;
    public UIButton transBtn;
    public GameObject screenObj;
    public GameObject cancelObj;

    public GameObject together;
    public GameObject fight;

    protected WildBossInfo curInfo;
    protected BossWildRef curDate;
    protected bool firstRun = true;

    public UILabel killNumLabel;

    /// <summary>
    /// Boss ID last sent to the preview manager and the time of that attempt; OnOpen resets both so
    /// the preview loads again on reopen.
    /// </summary>
    protected int lastTryPreviewID;
    protected float lastTryPreviewTime;
    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        if (goBtn != null)
        {
            UIEventListener.Get(goBtn.gameObject).onClick = OnClickGoTo;
        }
        if (transBtn != null)
        {
            UIEventListener.Get(transBtn.gameObject).onClick = OnClickTrans;
        }
        if (screenObj != null)
        {
            UIEventListener.Get(screenObj.gameObject).onClick = OnClickScreen;
        }
        if (cancelObj != null)
        {
            UIEventListener.Get(cancelObj.gameObject).onClick = OnClickCancel;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        GameCenter.wildBossMng.C2S_RequestBossRefresh();
        lastTryPreviewID = 0;
        lastTryPreviewTime = 0;
    }

    private void Update()
    {
        // Retries at most once per second until a preview has been requested for the current boss.
        // Example: curDate switches to a new bossId at time 10.4, with the last attempt at 10.0;
        // the first frame at or after 11.0 requests it, and the recorded ID stops further tries.
        // Without modelTexture the ID is never recorded, so tries repeat each second.
        if (curDate != null && lastTryPreviewID != curDate.bossId && Time.time - lastTryPreviewTime >= 1)
        {
            lastTryPreviewTime = Time.time;
            if (modelTexture != null)
            {
                GameCenter.previewManager.TryPreviewSingelMonster(curDate.bossId, modelTexture, PreviewConfigType.Task);
                lastTryPreviewID = curDate.bossId;
            }

        }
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
            // Removing first means a repeated bind adds the blacklist handler only once.
            GameCenter.wildBossMng.OnWildBossBlackListEvent -= Refresh;
            GameCenter.wildBossMng.OnWildBossInfoUpdate += Refresh;
            GameCenter.wildBossMng.OnWildBossBlackListEvent += Refresh;
        }
        else
        {
            GameCenter.wildBossMng.OnWildBossInfoUpdate -= Refresh;
            GameCenter.wildBossMng.OnWildBossBlackListEvent -= Refresh;
        }
    }

    private void OnClickGoTo(GameObject _obj)
    {
        if (curDate != null)
        {
            GameCenter.curMainPlayer.GoTraceWildBoss(curDate.bossId);
        }
        // Closes 0.3 seconds after the click through CloseWnd, whether or not a boss was selected.
        Invoke("CloseWnd", 0.3f);
    }

    private void CloseWnd()
    {
        GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
    }

    private void OnClickTrans(GameObject _obj)
    {
        // A click less than 25 CurTime units after the recorded SynchroTime only shows client
        // message 464; otherwise the request is sent and the time recorded. Example: last at 100,
        // a click at 120 is refused, one at 125 goes through.
        if(GameCenter.mainPlayerMng.CurTime - GameCenter.wildBossMng.SynchroTime < 25)
        {
            GameCenter.messageMng.AddClientMsg(464);
        }
        else
        {
            GameCenter.wildBossMng.C2S_RequestTransBossID(curDate.bossId);
            GameCenter.wildBossMng.SynchroTime = GameCenter.mainPlayerMng.CurTime;
        }
    }

    private void OnClickScreen(GameObject _obj)
    {
        GameCenter.wildBossMng.C2S_RequestScreenBossID(curDate.bossId);
    }

    private void OnClickCancel(GameObject _obj)
    {
        GameCenter.wildBossMng.C2S_RequestCancelBossID(curDate.bossId);
    }

    public void Refresh()
    {
        int vipLv = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
        FDictionary bossRefTable = ConfigMng.Instance.GetWildBossRefTable();
        foreach (BossWildRef _ref in bossRefTable.Values)
        {
            if (!allItems.ContainsKey(_ref.id))
            {
                WildBossUI tmp = WildBossUI.CreateNew((bossRefTable[_ref.id] as BossWildRef), grid.transform, RefreshBossItem);
                allItems.Add(_ref.id, tmp);
            }
            else
            {
                allItems[_ref.id].SetData((bossRefTable[_ref.id] as BossWildRef), RefreshBossItem);
                allItems[_ref.id].gameObject.SetActive(true);
            }
        }

        // The first refresh selects the row for CheckBossID, or the row with id 1 when CheckBossID
        // is 0 or has no wild boss config. Later refreshes reselect curDate so the detail panel
        // shows new data.
        if (firstRun)
        {
            firstRun = false;
            if (0 == GameCenter.wildBossMng.CheckBossID)
            {
                // Sends an OnClick message to the entry's GameObject with bossObj as argument;
                // DontRequireReceiver avoids an error if nothing handles it.
                allItems[1].SendMessage("OnClick", allItems[1].bossObj, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                BossWildRef bossRef = ConfigMng.Instance.GetWildBossByBossIDRef(GameCenter.wildBossMng.CheckBossID);
                if (bossRef != null)
                {
                    allItems[bossRef.id].SendMessage("OnClick", allItems[bossRef.id].bossObj, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    allItems[1].SendMessage("OnClick", allItems[1].bossObj, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        else
        {
            allItems[curDate.id].SendMessage("OnClick", allItems[curDate.id].bossObj, SendMessageOptions.DontRequireReceiver);
        }


        if (grid != null)
        {
            grid.Reposition();
        }

        // VIP level 3 or higher swaps the go-to button for the transport button.
        if (vipLv >= 3)
        {
            if (goBtn != null)
            {
                goBtn.gameObject.SetActive(false);
            }
            if (transBtn != null)
            {
                transBtn.gameObject.SetActive(true);
            }
        }
        else
        {
            if (goBtn != null)
            {
                goBtn.gameObject.SetActive(true);
            }
            if (transBtn != null)
            {
                transBtn.gameObject.SetActive(false);
            }
        }
    }

    public void RefreshBossItem(GameObject go)
    {
        // The parameter is the BossWildRef stored by WildBossUI.SetData on the clicked bossObj.
        BossWildRef info = UIEventListener.Get(go).parameter as BossWildRef;
        curDate = info;
        equipmentList.Clear();
        switch (info.bossType)
        {
            case BossType.FIGHT:
                if (together != null)
                {
                    together.SetActive(false);
                }
                if (fight != null)
                {
                    fight.SetActive(true);
                }
                break;
            case BossType.TOGETHER:
                if (together != null)
                {
                    together.SetActive(true);
                }
                if (fight != null)
                {
                    fight.SetActive(false);
                }
                break;
        }

        if (bossName != null)
        {
            bossName.text = "[b]" + info.name;
        }
        if (place != null)
        {
            place.text = "[b]" + info.sceneName;
        }
        if (time != null)
        {
            time.text = string.Empty;
            time.text = GameCenter.wildBossMng.BossRefTimes(info.distributionId);
        }
        if (GameCenter.wildBossMng.CurBossIsScreen(info.bossId))
        {
            if (screenObj != null)
            {
                screenObj.SetActive(false);
            }

            if (cancelObj != null)
            {
                cancelObj.SetActive(true);
            }
        }
        else
        {
            if (screenObj != null)
            {
                screenObj.SetActive(true);
            }

            if (cancelObj != null)
            {
                cancelObj.SetActive(false);
            }
        }


        WildBossInfo bossInfo = GameCenter.wildBossMng.GetWildBossInfoById(info.bossId);
        if (bossInfo != null)
        {
            if (killNumLabel != null)
            {
                // Live count over configured count, e.g. BossNum 2 and bossNum 5 give 2/5; left
                // unchanged when the manager has no info for the boss.
                killNumLabel.text = string.Concat(bossInfo.BossNum,"/", info.bossNum);
            }
        }

        // Every slot is hidden first, so slots beyond this boss's filtered list stay hidden.
        HideItems();
        for (int i = 0; i < info.rewardShow.Count; i++)
        {
            EquipmentRef _ref = ConfigMng.Instance.GetEquipmentRef(info.rewardShow[i]);
            if (_ref != null)
            {
                int prof = _ref.req_prof;
                // Keeps items whose req_prof matches the player's or is 0. Example: four
                // rewardShow IDs with two matches fill two slots.
                if (prof == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || prof == 0)
                {
                    equipmentList.Add(info.rewardShow[i]);
                }
            }
        }

        for (int i = 0; i < equipmentList.Count; i++)
        {
            EquipmentInfo item = new EquipmentInfo(equipmentList[i], EquipmentBelongTo.PREVIEW);
            if (!bossDropItems.ContainsKey(i))
            {
                ItemUI tmp = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
                tmp.FillInfo(item);
                bossDropItems.Add(i, tmp);
            }
            else
            {
                bossDropItems[i].FillInfo(item);
                bossDropItems[i].gameObject.SetActive(true);
            }

            if (itemGrid != null)
            {
                itemGrid.Reposition();
            }
            if(view != null)
            {
                view.ResetPosition();
            }
        }

        

    }

    /// <summary>
    /// Indexes 0 to Count-1, which reaches every slot because the keys have no gaps.
    /// </summary>
    private void HideItems()
    {
        for (int i = 0; i < bossDropItems.Count; i++)
        {
            if (bossDropItems[i] != null)
                bossDropItems[i].gameObject.SetActive(false);
        }
    }
}
