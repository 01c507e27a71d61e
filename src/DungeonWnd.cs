/*
 * Shows the dungeon groups of the chosen chapter as clickable rows, with a detail panel for the
 * selected group and buttons to enter it alone or sweep it. Refresh reads the chapter from
 * GameCenter.dungeonMng and creates or reuses one DungeonSingle row per group id, passing
 * RefreshDungeonItem as the row's click callback. Each row stores its DungeonGroupRef in its
 * UIEventListener parameter. RefreshDungeonItem reads it back and fills curDate, curDiff and
 * curDungeonDate, which the enter and sweep handlers then use. Manager events re-run Refresh, and
 * after the first run it redraws the stored selection. A stamina shortfall sends a request whose
 * reply arrives through OnPhiscTimeUpdate and RefreshPhiceTime.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 副本单个
/// </summary>
public class DungeonSingle : MonoBehaviour
{
    //副本名字
    public UILabel dungeonName;
    //副本图标
    public UISpriteEx icon;
    //副本图标外框
    public UISpriteEx iconFrame;
    //副本背景
    public UISpriteEx background;
    //免费次数
    public GameObject freeObj;
    public UILabel freeNum;
    //副本Go
    public GameObject dungeonObj;
    //已通关
    public GameObject passGo;
    //不能进入
    public GameObject cantUseGo;
    //副本信息
    DungeonInfo curInfo;
    // 副本剩余进入次数
    private int freeTime;

    /// <summary>
    /// Redraws the row from _refData and rebinds the click callback, so it serves both a new row
    /// and a reused one. A null _refData leaves the row unchanged.
    /// </summary>
    public void SetData(DungeonGroupRef _refData, UIEventListener.VoidDelegate _callback)
    {
        if (_refData == null)
        {
            return;
        }

        if (dungeonName != null)
        {
            dungeonName.text = "[b]" + _refData.name;
        }

        if (dungeonName != null)
        {
            icon.spriteName = _refData.icon;
        }

        // Looked up once here and read below when the remaining entries are counted.
        curInfo = GameCenter.dungeonMng.GetDungeonInfoById(_refData.id);

        // The level requirement comes from the group's normal-difficulty DungeonRef, and stays 0
        // (no requirement) if that entry is missing.
        int needlev = 0;
        DungeonRef dunGroupRef = ConfigMng.Instance.GetDungeonRef(_refData.normalLev);
        if (dunGroupRef != null)
        {
            needlev = dunGroupRef.dungeonLvl;
        }

        // A group is open once progress has reached its light id and the player meets the level;
        // otherwise the row is grayed and marked as not enterable.
        if (GameCenter.dungeonMng.CurPassId >= _refData.light && GameCenter.mainPlayerMng.MainPlayerInfo.Level >= needlev)
        {
            if (freeObj != null)
            {
                freeObj.gameObject.SetActive(true);
            }
            //求出剩余次数
            VIPexpRef vipExpRef = ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel);
            if (vipExpRef != null)
            {
                if (curInfo != null)
                {
                    // Remaining entries = base free times + VIP bonus − entries already used; e.g.
                    // 3 + 2 − 4 gives 1.
                    freeTime = _refData.freeTimes + vipExpRef.exDungeonTimes - curInfo.DGFreeNum;
                }
                else
                {
                    freeTime = _refData.freeTimes + vipExpRef.exDungeonTimes;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("vip表中找不到id为：" + GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel + " 的配置");
            }
            if (freeNum != null)
            {
                freeNum.text = freeTime.ToString();
            }
            icon.IsGray = UISpriteEx.ColorGray.normal;
            iconFrame.IsGray = UISpriteEx.ColorGray.normal;
            background.IsGray = UISpriteEx.ColorGray.normal;

            if (cantUseGo != null)
            {
                cantUseGo.SetActive(false);
            }
        }
        else
        {
            if (freeObj != null)
            {
                freeObj.gameObject.SetActive(false);
            }
            icon.IsGray = UISpriteEx.ColorGray.Gray;
            iconFrame.IsGray = UISpriteEx.ColorGray.Gray;
            background.IsGray = UISpriteEx.ColorGray.Gray;

            if (cantUseGo != null)
            {
                cantUseGo.SetActive(true);
            }
        }

        if (passGo != null)
        {
            // CurPassId is compared as a progress mark: the group shows as cleared once progress
            // reaches its normal-difficulty id.
            passGo.SetActive(GameCenter.dungeonMng.CurPassId >= _refData.normalLev ? true : false);
        }

        // Removing before adding keeps exactly one copy of the callback when SetData runs again on
        // a reused row.
        UIEventListener.Get(dungeonObj).onClick -= _callback;
        UIEventListener.Get(dungeonObj).onClick += _callback;
        // RefreshDungeonItem reads this parameter back to learn which group was clicked.
        UIEventListener.Get(dungeonObj).parameter = _refData;
    }

    /// <summary>
    /// 创建副本单个
    /// </summary>
    public static DungeonSingle CreateNew(DungeonGroupRef _refData, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject go = null;
        // Loads the row prefab from the GUI resources, places it under _parent at local origin
        // with unit scale, and adds a DungeonSingle if the prefab has none before filling it.
        GameObject itemPrefab = exResources.GetResource(ResourceType.GUI, "Dungeon/Single_Dungen") as GameObject;
        go = Object.Instantiate(itemPrefab);
        go.transform.parent = _parent;
        go.SetActive(true);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        DungeonSingle entity = go.GetComponent<DungeonSingle>();
        if (entity == null)
        {
            entity = go.AddComponent<DungeonSingle>();
        }

        entity.SetData(_refData, _callback);

        itemPrefab = null;

        return entity;
    }
}

/// <summary>
/// 副本Wnd
/// </summary>
public class DungeonWnd : GUIBase
{
    //副本字典
    private Dictionary<int, DungeonSingle> allItems = new Dictionary<int, DungeonSingle>();
    //副本内掉落字典
    private Dictionary<int, ItemUI> dungeonItems = new Dictionary<int, ItemUI>();
    //防止重复赋值
    protected List<int> equipmentList = new List<int>();

    //扫荡按钮
    public GameObject sweepBtn;
    //VIP多少级开启扫荡
    public UILabel vipOpenSweep;
    //扫荡卷轴个数
    public UILabel sweepItemNum;
    //进入按钮
    public GameObject intoObj;
    //单人进入Btn
    public GameObject singleBtn;
    //副本滚动空间
    public UIScrollView scrollview;
    //副本grid
    public UIExGrid grid;
    //物品grid
    public UIGrid itemGrid;
    //物品空间
    public UIScrollView itemScrollview;
    //副本描述
    public UILabel dungenDes;
    //描述物体
    public GameObject desGo;
    //描述
    public UILabel desLabel;
    //前置副本名字
    public UILabel fontNameLaben;
    //首通物体
    public ItemUI firstReward;
    /// <summary>
    /// Root of the first-clear reward; hidden when the dungeon defines no reward item (first == 0).
    /// </summary>
    public GameObject firstRewardGo;
    //已领取物体
    public GameObject haveGet;
    //进入消耗文字
    public UILabel costLabel;
    //当前选中
    protected DungeonGroupRef curDate;
    /// <summary>
    /// DungeonRef of the selected group's normal difficulty; Refresh redraws the panel from it
    /// after the first run.
    /// </summary>
    protected DungeonRef curDungeonDate;
    /// <summary>
    /// Dungeon id (the selected group's normalLev) sent with every enter and sweep request and
    /// compared with CurPassId.
    /// </summary>
    protected int curDiff;
    //免费次数
    protected int freeIntoNum;

    /// <summary>
    /// True until the first Refresh, which picks a default row instead of redrawing a selection.
    /// </summary>
    protected bool firstRun = true;
    /// <summary>
    /// 扫荡数量
    /// </summary>
    protected int sweepNum = 0;
    /// <summary>
    /// VIP几级可以使用扫荡
    /// </summary>
    protected int vipSweepLev = 0;
    //当前VIP等级
    protected int curVipLev = 0;

    //是否可以立刻刷新，为了解决先刷新体力时间，再返回进度的消息
    private bool isClickAddPhy = false;

    /// <summary>
    /// 初始化
    /// </summary>
    void Awake()
    {
        // Buttons are bound once here; the handlers read the selection fields at click time, so
        // they act on whatever row is selected then.
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;

        if (singleBtn != null)
        {
            UIEventListener.Get(singleBtn.gameObject).onClick = OnClickPersonInto;
        }
        if (sweepBtn != null)
        {
            UIEventListener.Get(sweepBtn.gameObject).onClick = OnClickSweep;
        }
    }

    /// <summary>
    /// 窗口打开
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();

        Refresh();
        curVipLev = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;

        //子窗口不容许嵌套关闭
        CancelInvoke("SetNextOpenWnd");
        Invoke("SetNextOpenWnd", 0.2f);
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Clears the next-window target that SetNextOpenWnd set while open.
        InventoryUtility.SetNextWndType(GUIType.NONE, SubGUIType.NONE);
    }

    //设置下一个打开的窗口
    private void SetNextOpenWnd()
    {
        InventoryUtility.SetNextWndType(GUIType.ChapterDungen, SubGUIType.NONE);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            // Removing before adding keeps a single subscription per event even if binding runs
            // twice.
            GameCenter.dungeonMng.OnPhiscTimeUpdate -= RefreshPhiceTime;
            GameCenter.dungeonMng.OnDungeonInfoListUpdate -= Refresh;
            GameCenter.dungeonMng.OnDungeonSweepUpdate -= Refresh;
            GameCenter.dungeonMng.OnDungeonInfoListUpdate += Refresh;
            GameCenter.dungeonMng.OnDungeonSweepUpdate += Refresh;
            GameCenter.dungeonMng.OnPhiscTimeUpdate += RefreshPhiceTime;
        }
        else
        {
            GameCenter.dungeonMng.OnDungeonInfoListUpdate -= Refresh;
            GameCenter.dungeonMng.OnDungeonSweepUpdate -= Refresh;
            GameCenter.dungeonMng.OnPhiscTimeUpdate -= RefreshPhiceTime;
        }
    }
    /// <summary>
    /// 扫荡副本
    /// </summary>
    private void OnClickSweep(GameObject _obj)
    {
        this.isClickAddPhy = true;
        DungeonRef dgRef = ConfigMng.Instance.GetDungeonRef(curDiff);
        if (dgRef != null)
        {
            // Too little stamina: asks the server for the stamina-buy info, and the reply opens
            // the buy dialog in RefreshPhiceTime.
            if (GameCenter.mainPlayerMng.MainPlayerInfo.PhysicalCount < dgRef.cost)
            {
                GameCenter.dungeonMng.C2S_ReqGetPhiceTime();
                return;
            }
        }
        if (this.freeIntoNum > 0)
        {
            // vipSweepLev is the lowest VIP level with sweep enabled, as found in Refresh.
            if (vipSweepLev <= curVipLev)
            {
                // Sweeping needs the selected dungeon to have been cleared already.
                if (GameCenter.dungeonMng.CurPassId >= curDiff)
                {
                    if (sweepNum > 0)
                    {
                        if (GameCenter.teamMng.isInTeam)
                        {
                            GameCenter.messageMng.AddClientMsg(38);
                        }
                        else
                        {
                            GameCenter.dungeonMng.C2S_RequestDgSweep(curDiff);
                        }
                    }
                    //点击购买扫荡券
                    else
                    {
                        // With no sweep item, 8001 (the sweep item Refresh counts) is offered for
                        // quick purchase, and the sweep is requested from the purchase callback.
                        GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(8001, 1, EquipmentBelongTo.PREVIEW), () =>
                        {
                            GameCenter.dungeonMng.C2S_RequestDgSweep(curDiff);
                        });
                    }
                }
                else
                {
                    GameCenter.messageMng.AddClientMsg(127);
                }
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(205, new string[] { vipSweepLev.ToString() });
            }
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(271);
        }
    }

    /// <summary>
    /// 单人副本
    /// </summary>
    private void OnClickPersonInto(GameObject obj)
    {
        this.isClickAddPhy = true;
        DungeonRef dgRef = ConfigMng.Instance.GetDungeonRef(curDiff);
        if (dgRef != null)
        {
            if (GameCenter.mainPlayerMng.MainPlayerInfo.PhysicalCount < dgRef.cost)
            {
                GameCenter.dungeonMng.C2S_ReqGetPhiceTime();
                return;
            }
        }
        if (this.freeIntoNum > 0)
        {
            if (GameCenter.teamMng.isInTeam)
            {
                GameCenter.messageMng.AddClientMsg(38);
            }
            else
            {
                // Each of the three checks receives the same entry request as a callback. When one
                // returns true, the entry is left to that callback and the later checks are
                // skipped.
                bool isDartNotNull = GameCenter.dartMng.JugeActionIsLegal(() =>
                {
                    GameCenter.dungeonMng.C2S_RequestSingleIntoDG(curDiff);
                });
                if (!isDartNotNull)
                {
                    //判断是否存在战场战报
                    bool isBattleNotNull = GameCenter.battleFieldMng.IsAbandonBattleMatch(() =>
                    {
                        GameCenter.dungeonMng.C2S_RequestSingleIntoDG(curDiff);
                    });
                    if (!isBattleNotNull)
                    {
                        //判断是否存在巅峰匹配
                        bool isToppkNotNull = GameCenter.toppkMng.IsAbandonToppkMatch(() =>
                        {
                            GameCenter.dungeonMng.C2S_RequestSingleIntoDG(curDiff);
                        });
                        if (!isToppkNotNull)
                        {
                            // Entry is requested directly only when all checks return false and
                            // the player is not in a guild dungeon team.
                            bool isGuildNotNull = GameCenter.guildMng.IsGuildDungeonTeam();
                            if (!isGuildNotNull)
                            {
                                GameCenter.dungeonMng.C2S_RequestSingleIntoDG(curDiff);
                            }
                            else
                            {
                                GameCenter.messageMng.AddClientMsg(417);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(271);
        }
    }

    /// <summary>
    /// 刷新体力时间
    /// </summary>
    private void RefreshPhiceTime()
    {
        if (!this.isClickAddPhy)
        {
            return;
        }
        this.isClickAddPhy = false;
        int maxSpend = 0;
        ParaConfigRef spendRef = ConfigMng.Instance.GetParaRef(935);
        if (spendRef != null)
        {
            maxSpend = (int)spendRef.val;
        }
        int buyTime = GameCenter.dungeonMng.CurPhiscTime;//当天体力购买次数
        int needDimont = 0;
        ParaConfigRef cost = ConfigMng.Instance.GetParaRef(936);
        if (cost != null)
        {
            // Today's price grows with each purchase: base + purchases × step from parameters 936
            // and 937; e.g. base 20, step 10 and 2 buys today gives 40.
            needDimont = (int)cost.val + buyTime * (int)ConfigMng.Instance.GetParaRef(937).val;
        }

        int canGetTime = 0;
        VIPexpRef expRed = ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel);//能购买的体力次数  
        if (expRed != null)
        {
            canGetTime = expRed.buycost;
        }

        // The dialog shows remaining buys (VIP allowance minus today's buys), the price and the
        // parameter-935 value; its confirm callback performs the checks below.
        GameCenter.messageMng.AddClientMsg(473, new string[] { (canGetTime - buyTime).ToString(), needDimont.ToString(), maxSpend.ToString() }, (o) =>
        {
            // Refuses when the VIP level allows no purchases or all of today's are used, e.g. 3
            // allowed and 3 bought.
            if (canGetTime <= 0 || canGetTime - buyTime <= 0)
            {
                GameCenter.messageMng.AddClientMsg(475);
            }
            else
            {
                //判断钻石数量
                if (GameCenter.curMainPlayer.actorInfo.DiamondCount + GameCenter.curMainPlayer.actorInfo.BindDiamondCount < needDimont)
                {
                    GameCenter.messageMng.AddClientMsg(137, (b) =>
                    {
                        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
                    });
                }
                else
                {
                    GameCenter.dungeonMng.C2S_ReqBuyPhiceTime();
                }            
            }
        });
    }

    /// <summary>
    /// 刷新副本列表
    /// </summary>
    public void Refresh()
    {
        if (scrollview != null)
        {
            scrollview.ResetPosition();
        }

        if (GameCenter.dungeonMng.curChooseChapter != null)
        {
            // Every row is hidden first, so rows of groups not in this chapter stay hidden while
            // this chapter's rows are shown again below.
            foreach (DungeonSingle item in allItems.Values)
            {
                item.gameObject.SetActive(false);
            }
            int j = GameCenter.dungeonMng.curChooseChapter.idList.Count;
            for (int i = 0; i < j; i++)
            {
                int id = GameCenter.dungeonMng.curChooseChapter.idList[i];
                DungeonGroupRef dRef = ConfigMng.Instance.GetDungeonGroupRef(id);
                //可挑战的副本
                if (dRef != null)
                {
                    // Unless the window was opened from a task, the default group follows
                    // progress; rows are walked in order, so the last qualifying one wins.
                    if (!GameCenter.dungeonMng.isGoDungenFormTask)
                    {
                        if (i == j - 1 && GameCenter.dungeonMng.CurPassId >= dRef.normalLev)
                        {
                            // When the chapter's last group is cleared, the default becomes the
                            // entry at index 4 of the chapter's id list.
                            GameCenter.dungeonMng.CurDungeonGroupID = GameCenter.dungeonMng.curChooseChapter.idList[4];
                        }
                        else if (GameCenter.dungeonMng.CurPassId >= dRef.light)
                        {
                            GameCenter.dungeonMng.CurDungeonGroupID = dRef.id;
                        }
                    }

                    // Rows are kept by group id and reused; rows of groups missing from this
                    // chapter were hidden above.
                    if (!allItems.ContainsKey(dRef.id))
                    {
                        DungeonSingle dungeonSingle = DungeonSingle.CreateNew(dRef, grid.transform, RefreshDungeonItem);
                        allItems.Add(dRef.id, dungeonSingle);
                    }
                    else
                    {
                        // A reused row is refilled, which also rebinds its click callback.
                        allItems[dRef.id].SetData(dRef, RefreshDungeonItem);
                        allItems[dRef.id].gameObject.SetActive(true);
                    }
                }
            }            
        }

        //重绘grid
        if (grid != null)
            grid.Reposition();

        //默认选择一个当前进度副本
        if (firstRun)
        {
            firstRun = false;

            // The first run selects the current-progress group by sending OnClick to that row's
            // GameObject; DontRequireReceiver avoids an error when nothing there handles it.
            if (allItems.ContainsKey(GameCenter.dungeonMng.CurDungeonGroupID))
            {
                allItems[GameCenter.dungeonMng.CurDungeonGroupID].SendMessage("OnClick", allItems[GameCenter.dungeonMng.CurDungeonGroupID].dungeonObj, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            // Later runs redraw the existing selection, so counts and states follow the manager's
            // updates.
            if (curDungeonDate != null)
            {
                RefreshInfo(curDungeonDate);
                RefreshBottomBtn(curDungeonDate);
            }
            RefreshIntoNum(curDate);
        }
        EquipmentRef dgrodll = ConfigMng.Instance.GetEquipmentRef(8001);
        if (dgrodll != null)
        {
            // The sweep item is counted from a player resource when the item config maps to one,
            // otherwise from the inventory.
            if (dgrodll.serverResId != 0)
            {
                sweepNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)dgrodll.serverResId);
            }
            else
            {
                sweepNum = GameCenter.inventoryMng.GetNumberByType(8001);
            }
            if (sweepItemNum != null)
            {
                sweepItemNum.text = "[b]" + sweepNum.ToString() + "/1";
            }
        }
        else
        {
            UnityEngine.Debug.LogError("物品表中找不到8001扫荡卷轴的配置");
        }

        //扫荡开发几级开放
        FDictionary dict = ConfigMng.Instance.GetVipRefTable();
        // Takes the first VIP row with sweeping enabled, in the table's enumeration order; if none
        // has it, vipSweepLev keeps its previous value, 0 at first.
        foreach (VIPexpRef refData in dict.Values)
        {
            if (refData.dungeonSweep > 0)
            {
                vipSweepLev = refData.level;
                break;
            }
        }

        if (vipOpenSweep != null)
        {
            // The VIP hint label is shown only while the player's VIP level is below the unlock
            // level.
            if (vipSweepLev <= curVipLev)
            {
                vipOpenSweep.gameObject.SetActive(false);
            }
            else
            {
                vipOpenSweep.gameObject.SetActive(true);
                vipOpenSweep.text = "[b]VIP" + vipSweepLev.ToString();
            }
        }
    }

    //刷新剩余次数
    private void RefreshIntoNum(DungeonGroupRef refData)
    {
        if (refData != null)
        {
            VIPexpRef vipExpRef = ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel);
            if (vipExpRef != null)
            {
                DungeonInfo curInfo = GameCenter.dungeonMng.GetDungeonInfoById(refData.id);
                if (curInfo != null)
                {
                    freeIntoNum = refData.freeTimes + vipExpRef.exDungeonTimes - curInfo.DGFreeNum;
                }
                else
                {
                    freeIntoNum = refData.freeTimes + vipExpRef.exDungeonTimes;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("vip表中找不到id为：" + GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel + " 的配置，请找策划人员小明。");
            }
        }
    }

    /// <summary>
    /// 副本单个被点击
    /// </summary>
    public void RefreshDungeonItem(GameObject go)
    {
        DungeonGroupRef _ref = UIEventListener.Get(go).parameter as DungeonGroupRef;
        curDate = _ref;

        RefreshIntoNum(_ref);

        DungeonRef gref = ConfigMng.Instance.GetDungeonRef(_ref.normalLev);
        // The selected group's normal difficulty becomes the id used by enter and sweep requests.
        curDiff = curDate.normalLev;
        curDungeonDate = gref;

        if (gref != null)
        {
            RefreshInfo(gref);
            RefreshBottomBtn(gref);
        }
        else
        {
            UnityEngine.Debug.LogError("副本表中找不到id为：" + curDiff + " 的配置");
        }
    }

    //刷新底部btn
    private void RefreshBottomBtn(DungeonRef _ref)
    {
        // Shows the enter button only when both the level and the prerequisite dungeon are met,
        // otherwise the requirement text, then fills requirement colors, first reward and cost.
        if (_ref != null)
        {
            if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= _ref.dungeonLvl && GameCenter.dungeonMng.CurPassId >= _ref.front)
            {
                if (intoObj != null)
                {
                    intoObj.SetActive(true);
                }
                if (desGo != null)
                {
                    desGo.SetActive(false);
                }
            }
            else
            {
                if (intoObj != null)
                {
                    intoObj.SetActive(false);
                }
                if (desGo != null)
                {
                    desGo.SetActive(true);
                }
            }

            if (desLabel != null)
            {
                // Each requirement gets the first color tag when met and the second when not.
                if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= _ref.dungeonLvl)
                {
                    desLabel.text = "[6EF574FF]" + _ref.dungeonLvl + "[-]";
                }
                else
                {
                    desLabel.text = "[FF5656FF]" + _ref.dungeonLvl + "[-]";
                }
            }

            // front 0 means no prerequisite, and the label then keeps its old text.
            if (fontNameLaben != null && _ref.front != 0)
            {
                DungeonRef dRef = ConfigMng.Instance.GetDungeonRef(_ref.front);
                if (dRef != null)
                {
                    if (GameCenter.dungeonMng.CurPassId >= _ref.front)
                    {
                        fontNameLaben.text = "[6EF574FF]" + dRef.dungenName + "[-]";
                    }
                    else
                    {
                        fontNameLaben.text = "[FF5656FF]" + dRef.dungenName + "[-]";
                    }
                }
            }

            if (firstReward != null)
            {
                EquipmentInfo info = new EquipmentInfo(_ref.first, _ref.firstnum, EquipmentBelongTo.PREVIEW);
                if (info != null)
                {
                    firstReward.FillInfo(info);
                }
            }

            if (firstRewardGo != null)
            {
                firstRewardGo.SetActive(_ref.first == 0 ? false : true);
            }

            // The first reward counts as received once progress has reached this dungeon's id.
            if (GameCenter.dungeonMng.CurPassId >= _ref.id)
            {
                if (haveGet != null)
                {
                    haveGet.SetActive(true);
                }
            }
            else
            {
                if (haveGet != null)
                {
                    haveGet.SetActive(false);
                }
            }

            if (costLabel != null)
            {
                costLabel.text = _ref.cost.ToString();
            }
        }
    }

    //刷新详细信息
    private void RefreshInfo(DungeonRef _ref)
    {
        // Clears the filtered list and hides all item cells before refilling, so cells beyond the
        // new list's length stay hidden.
        equipmentList.Clear();
        HideItems();

        if (dungenDes != null)
        {
            dungenDes.text = "[b]" + _ref.dungeonDes;
        }

        //重置物品滚动条
        if (itemScrollview != null)
        {
            itemScrollview.ResetPosition();
        }

        for (int i = 0; i < _ref.dropListShow.Count; i++)
        {
            int prof = -1;
            EquipmentRef eRef = ConfigMng.Instance.GetEquipmentRef(_ref.dropListShow[i]);
            if (eRef != null)
            {
                prof = eRef.req_prof;
                // Keeps drops for the player's profession and those with req_prof 0, which the
                // filter treats as fitting any profession.
                if (prof == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || prof == 0)
                {
                    equipmentList.Add(_ref.dropListShow[i]);
                }
            }
            else
            {
                UnityEngine.Debug.LogError("物品表中找不到id为：" + _ref.dropListShow[i] + " 的配置");
            }
        }

        for (int i = 0; i < equipmentList.Count; i++)
        {
            EquipmentInfo info = new EquipmentInfo(equipmentList[i], EquipmentBelongTo.PREVIEW);
            // Cells are keyed by position 0, 1, 2… and reused; new ones are created only when the
            // list is longer than any shown before.
            if (!dungeonItems.ContainsKey(i))
            {
                ItemUI uIScrollItem = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
                uIScrollItem.FillInfo(info);
                dungeonItems.Add(i, uIScrollItem);
            }
            else
            {
                dungeonItems[i].FillInfo(info);
                dungeonItems[i].gameObject.SetActive(true);
            }

            //重绘grid
            if (itemGrid != null)
                itemGrid.Reposition();
        }
    }

    //把物体全部隐藏
    private void HideItems()
    {
        // Cells were added with keys 0 to Count−1 in order, so indexing by position reaches every
        // cell.
        for (int i = 0; i < dungeonItems.Count; i++)
        {
            if (dungeonItems[i] != null)
            {
                dungeonItems[i].gameObject.SetActive(false);
            }
        }
    }
}
