/*
 * Shows the end-of-battle settlement window from data held in GameCenter.battleFieldMng. Awake
 * hides the root, stops the background music and binds the two buttons. Start then calls
 * Determine, which reads the battle result and report type, switches on the matching win, fail or
 * end banner, and uses Invoke to schedule the reveal. Determine stores both values and calls
 * Settlement, which picks the report panel and then calls Refresh to fill three stat labels and
 * build reward item icons. The reveal shows the root and starts a 15-second timer that, like the
 * quit button, requests leaving the dungeon and releases this window; OnDisable resets the
 * manager's battle counters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BattleSettlementWnd : GUIBase
{
    #region UI define
    /// <summary>
    /// Root container for the settlement contents. It stays hidden through Awake and Start and is
    /// shown only by winDelay or failDelay.
    /// </summary>
    public GameObject whole;

    public GameObject battleWin;

    public GameObject battleFail;

    public GameObject battleEnd;

    public GameObject quitBtn;

    public GameObject checkDamageBtn;

    /// <summary>
    /// Countdown started by RefreshTime. When it times out it runs the same quit-and-close path as
    /// quitBtn.
    /// </summary>
    public UITimer quitWaitTime;

    public GameObject wholeDamageObj;

    /// <summary>
    /// First of three stat labels. What each one shows depends on the report type; for Resource
    /// they show Complete, Prevent and KillUser, and for Melee they show KillUser, KillContinue and
    /// Score.
    /// </summary>
    public UILabel dataOne;

    public UILabel dataTwo;

    public UILabel dataThree;

    public GameObject resourceObj;

    public GameObject flagObj;

    public GameObject meleeObj;

    public GameObject fightPointOneObj;

    public GameObject fightPointTwoObj;

    public GameObject dartProtectObj;

    public GameObject mobaObj;

    /// <summary>
    /// Parent grid for the reward icons that Refresh clones from itemui.
    /// </summary>
    public UIGrid itemGrid;

    /// <summary>
    /// Template that is instantiated once for each entry in battleSettlementList. The template
    /// itself is never filled.
    /// </summary>
    public ItemUI itemui;

    /// <summary>
    /// Moved to local position (-6.2, -130, 0) by Settlement for the Dyhbl, Syswz, Rmrg, Emgc and
    /// None report types. Other types leave it where it is.
    /// </summary>
    public GameObject showTypeObj;
    #endregion

    #region field
    protected int tmp = 15;
    #endregion

    #region Function

    /// <summary>
    /// Runs before Start. It sets the window to non-exclusive on the TIP layer, hides the root and
    /// stops the BGM so the later win or fail sound plays alone. Each missing reference is only
    /// logged and does not stop the method, so later code guards most of them with null checks.
    /// </summary>
    void Awake()
    {
        mutualExclusion = false;
        layer = GUIZLayer.TIP;
        whole.SetActive(false);
        GameCenter.soundMng.StopPlayBGM();

        if (null != quitBtn)
        {
            // Assigning onClick replaces any handler already on that listener instead of adding
            // one. Only a missing quitBtn is logged here; a missing checkDamageBtn is skipped
            // silently.
            UIEventListener.Get(quitBtn.gameObject).onClick = OnClickQuitDGBtn;
        }
        else
        {
            Debug.LogError("战场结算界面退出按钮预制引用丢失");
        }
        if (null != checkDamageBtn)
        {
            UIEventListener.Get(checkDamageBtn.gameObject).onClick = ClickCheckDamage;
        }

        if (null == whole)
        {
            Debug.LogError("战场结算界面whole预制引用丢失");
        }

        if (null == battleWin)
        {
            Debug.LogError("战场结算界面battleWin预制引用丢失");
        }

        if (null == battleFail)
        {
            Debug.LogError("战场结算界面battleFail预制引用丢失");
        }

        if (null == battleEnd)
        {
            Debug.LogError("战场结算界面battleEnd预制引用丢失");
        }
       
        if (null == quitWaitTime)
        {
            Debug.LogError("战场结算界面quitWaitTime预制引用丢失");
        }

        if (null == dataOne)
        {
            Debug.LogError("战场结算界面dataOne预制引用丢失");
        }

        if (null == dataTwo)
        {
            Debug.LogError("战场结算界面dataTwo预制引用丢失");
        }

        if (null == dataThree)
        {
            Debug.LogError("战场结算界面dataThree预制引用丢失");
        }

        if (null == resourceObj)
        {
            Debug.LogError("战场结算界面resourceObj预制引用丢失");
        }

        if (null == flagObj)
        {
            Debug.LogError("战场结算界面flagObj预制引用丢失");
        }

        if (null == meleeObj)
        {
            Debug.LogError("战场结算界面meleeObj预制引用丢失");
        }

        if (null == fightPointOneObj)
        {
            Debug.LogError("战场结算界面fightPointOneObj预制引用丢失");
        }

        if (null == fightPointTwoObj)
        {
            Debug.LogError("战场结算界面fightPointTwoObj预制引用丢失");
        }

        if (null == dartProtectObj)
        {
            Debug.LogError("战场结算界面dartProtectObj预制引用丢失");
        }

        if (null == mobaObj)
        {
            Debug.LogError("战场结算界面mobaObj预制引用丢失");
        }
        if (null == itemGrid)
        {
            Debug.LogError("战场结算界面itemGrid预制引用丢失");
        }
        if (null == itemui)
        {
            Debug.LogError("战场结算界面itemui预制引用丢失");
        }
        if (null == showTypeObj)
        {
            Debug.LogError("战场结算界面showTypeObj预制引用丢失");
        }
    }

    /// <summary>
    /// Hides the root again before Determine, so the window stays invisible until the delayed
    /// reveal fires.
    /// </summary>
    void Start()
    {
        if (null != whole)
        {
            whole.SetActive(false);
        }

        this.Determine();//根据结果值判断需要显示哪个界面
    }

    /// <summary>
    /// Called only through Invoke("winDelay", ...) in Determine, so renaming this method breaks the
    /// string call without a compile error. It runs for both the None and the Win result, so both
    /// play the win sound.
    /// </summary>
    void winDelay()
    {
        if (null != whole)
        {
            whole.SetActive(true);
        }

        this.RefreshTime();
        GameCenter.soundMng.DungeonWin();
    }

    /// <summary>
    /// Called through Invoke("failDelay", 0.5f). Apart from playing the fail sound, it does the
    /// same as winDelay.
    /// </summary>
    void failDelay()
    {
        if (null != whole)
        {
            whole.SetActive(true);
        }

        this.RefreshTime();
        GameCenter.soundMng.DungeonFail();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    /// <summary>
    /// Works out the banner and the reveal delay from the result. None shows battleEnd and Win
    /// shows battleWin, and both reveal after 3 seconds; Fail shows battleFail and reveals after
    /// 0.5 seconds. Any other result value changes no banner and schedules nothing, so the root
    /// stays hidden and the quit timer never starts.
    /// </summary>
    void Determine()
    {
        BattleResult res = GameCenter.battleFieldMng.BattleResult;
        BattleReport type = GameCenter.battleFieldMng.BattleSettlementType;

        if (res == BattleResult.None)
        {
            if (null != battleWin)
            {
                battleWin.SetActive(false);
            }

            if (null != battleFail)
            {
                battleFail.SetActive(false);
            }

            if (null != battleEnd)
            {
                battleEnd.SetActive(true);
            }

            this.Invoke("winDelay", 3);
        }
        else if (res == BattleResult.Win)
        {
            if (null != battleWin)
            {
                battleWin.SetActive(true);
            }

            if (null != battleFail)
            {
                battleFail.SetActive(false);
            }

            if (null != battleEnd)
            {
                battleEnd.SetActive(false);
            }

            this.Invoke("winDelay", 3);
        }
        else if (res == BattleResult.Fail)
        {
            if (null != battleWin)
            {
                battleWin.SetActive(false);
            }

            if (null != battleFail)
            {
                battleFail.SetActive(true);
            }

            if (null != battleEnd)
            {
                battleEnd.SetActive(false);
            }

            this.Invoke("failDelay", 0.5f);
        }

        // Both values are cached here because Settlement and Refresh branch on these fields and
        // not on the manager.
        curBattleResult = res;
        curBattleFieldType = type;
        Settlement();
    }

    /// <summary>
    /// Result captured in Determine at the moment the window starts.
    /// </summary>
    protected BattleResult curBattleResult;

    /// <summary>
    /// Report type captured in Determine. It drives the branches in both Settlement and Refresh.
    /// </summary>
    protected BattleReport curBattleFieldType;

    /// <summary>
    /// For the seven panel types from Resource to Moba, it calls HideBattleReport first and then
    /// activates only the matching panel, so exactly one panel is left on. Dyhbl, Syswz, Rmrg and
    /// Emgc leave the panels as they are and only move showTypeObj. Refresh runs afterwards in
    /// every case.
    /// </summary>
    void Settlement()
    {
        if (curBattleFieldType == BattleReport.Resource)
        {
            this.HideBattleReport();
            if (null != resourceObj)
            {
                resourceObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.Flag)
        {
            this.HideBattleReport();
            if (null != flagObj)
            {
                flagObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.Melee)
        {
            this.HideBattleReport();
            if (null != meleeObj)
            {
                meleeObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.FightPointOne)
        {
            this.HideBattleReport();
            if (null != fightPointOneObj)
            {
                fightPointOneObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.FightPointTwo)
        {
            this.HideBattleReport();
            if (null != fightPointTwoObj)
            {
                fightPointTwoObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.DartProtect)
        {
            this.HideBattleReport();
            if (null != dartProtectObj)
            {
                dartProtectObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.Moba)
        {
            this.HideBattleReport();
            if (null != mobaObj)
            {
                mobaObj.SetActive(true);
            }
        }
        else if (curBattleFieldType == BattleReport.Dyhbl)
        {
            if (null != showTypeObj)
            {
                showTypeObj.transform.localPosition = new Vector3(-6.2f, -130, 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Syswz)
        {
            if (null != showTypeObj)
            {
                showTypeObj.transform.localPosition = new Vector3(-6.2f, -130, 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Rmrg)
        {
            if (null != showTypeObj)
            {
                showTypeObj.transform.localPosition = new Vector3(-6.2f, -130, 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Emgc)
        {
            if (null != showTypeObj)
            {
                showTypeObj.transform.localPosition = new Vector3(-6.2f, -130, 0);
            }
        }
        else if (curBattleFieldType == BattleReport.None)
        {
            this.HideBattleReport();
            if (null != dataOne)
            {
                dataOne.gameObject.SetActive(false);
            }
            if (null != dataTwo)
            {
                dataTwo.gameObject.SetActive(false);
            }
            if (null != dataThree)
            {
                dataThree.gameObject.SetActive(false);
            }
            if (null != showTypeObj)
            {
                showTypeObj.transform.localPosition = new Vector3(-6.2f, -130, 0);
            }
        }

        Refresh();
    }


    /// <summary>
    /// Releases the DUNGEONSETTLEMENT GUI when passed true. When passed false it does nothing.
    /// </summary>
    void SceneStateChange(bool _bool)
    {
        if (_bool)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
        }
    }

    /// <summary>
    /// The timer argument is the real-time seconds since startup, truncated to an int, plus 15. For
    /// example, at 120.7 s it passes 135. Real time keeps running even when Time.timeScale is 0.
    /// onTimeOut is assigned after StartTimer and replaces any earlier handler.
    /// </summary>
    void RefreshTime()
    {
        quitWaitTime.StartTimer(15 + (int)Time.realtimeSinceStartup);
        quitWaitTime.onTimeOut = delegate(GameObject x)
        {
            GameCenter.dungeonMng.C2S_RequestQuitDG();
            GameCenter.uIMng.ReleaseGUI(GUIType.BATTLESETTLEMENT);
        };
    }

    /// <summary>
    /// Sends the quit request before releasing the window. This is the same sequence the timer
    /// timeout uses.
    /// </summary>
    void OnClickQuitDGBtn(GameObject obj)
    {
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        GameCenter.uIMng.ReleaseGUI(GUIType.BATTLESETTLEMENT);
    }

    /// <summary>
    /// Requests the battle damage data and closes this window without requesting to leave the
    /// dungeon.
    /// </summary>
    private void ClickCheckDamage(GameObject _obj)
    {
        GameCenter.battleFieldMng.C2S_ReqBattleDamage();
        GameCenter.uIMng.ReleaseGUI(GUIType.BATTLESETTLEMENT);
    }

    /// <summary>
    /// Each branch writes the stat values as label text with an NGUI "[b]" bold prefix, then starts
    /// a TweenerUILabel on each label with the same value. int.Parse on the value's string form
    /// throws if that text is not a plain integer. wholeDamageObj is hidden for Resource,
    /// FightPointOne, DartProtect, Dyhbl, Syswz, Rmrg and Emgc, and left untouched for the other
    /// types.
    /// </summary>
    public void Refresh()
    {
        if (curBattleFieldType == BattleReport.Resource)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.Complete;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.Prevent;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.KillUser;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Complete.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Prevent.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillUser.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Flag)
        {
            // Flag uses the same three values as Resource but does not hide wholeDamageObj.
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.Complete;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.Prevent;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.KillUser;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Complete.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Prevent.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillUser.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Melee)
        {
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.KillUser;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.KillContinue;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.Score;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillUser.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillContinue.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Score.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.FightPointOne)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.Score;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.KillUser;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.SettlementRank;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Score.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillUser.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.SettlementRank.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.FightPointTwo)
        {
            // FightPointTwo shows rank second and kills third, the reverse of the FightPointOne
            // order.
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.Score;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.SettlementRank;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.KillUser;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Score.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.SettlementRank.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillUser.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.DartProtect)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.Complete;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.Prevent;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.KillUser;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Complete.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.Prevent.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillUser.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Moba)
        {
            // Moba labels show KillMonter, KillCaptain and KIllEnemyUser, in that order.
            if (null != dataOne)
            {
                dataOne.text = "[b]" + GameCenter.battleFieldMng.KillMonter;
            }
            if (null != dataTwo)
            {
                dataTwo.text = "[b]" + GameCenter.battleFieldMng.KillCaptain;
            }
            if (null != dataThree)
            {
                dataThree.text = "[b]" + GameCenter.battleFieldMng.KIllEnemyUser;
            }

            if (null != dataOne)
            {
                TweenerUILabel.Begin(dataOne.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillMonter.ToString()), 0);
            }
            if (null != dataTwo)
            {
                TweenerUILabel.Begin(dataTwo.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KillCaptain.ToString()), 0);
            }
            if (null != dataThree)
            {
                TweenerUILabel.Begin(dataThree.gameObject, 1, int.Parse(GameCenter.battleFieldMng.KIllEnemyUser.ToString()), 0);
            }
        }
        else if (curBattleFieldType == BattleReport.Dyhbl)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
        }
        else if (curBattleFieldType == BattleReport.Syswz)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
        }
        else if (curBattleFieldType == BattleReport.Rmrg)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
        }
        else if (curBattleFieldType == BattleReport.Emgc)
        {
            if (null != wholeDamageObj)
            {
                wholeDamageObj.SetActive(false);
            }
        }
       
        // Builds one icon for each settlement entry. If the list is empty the grid is left alone.
        // Icons already under the grid are not removed, so each call to Refresh appends another
        // full set.
        List<EquipmentInfo> list = GameCenter.battleFieldMng.battleSettlementList;
        if (list.Count != 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                EquipmentInfo equInfo = list[i];

                ItemUI item = UnityEngine.Object.Instantiate(itemui);
                // Setting transform.parent keeps the clone's world transform, so local position
                // and scale are reset next so the grid controls its layout.
                item.transform.parent = this.itemGrid.transform ;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                // Tooltips are turned on before FillInfo fills the icon from the equipment entry.
                item.ShowTooltip = true;
                item.FillInfo(equInfo);
            }

            if (null != itemGrid)
            {
                // Lays out all children once, after every clone has been added.
                itemGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Deactivates all seven report panels. It leaves showTypeObj, wholeDamageObj and the stat
    /// labels as they are.
    /// </summary>
    void HideBattleReport()
    {
        if (null != resourceObj)
        {
            resourceObj.SetActive(false);
        }

        if (null != flagObj)
        {
            flagObj.SetActive(false);
        }

        if (null != meleeObj)
        {
            meleeObj.SetActive(false);
        }

        if (null != fightPointOneObj)
        {
            fightPointOneObj.SetActive(false);
        }

        if (null != fightPointTwoObj)
        {
            fightPointTwoObj.SetActive(false);
        }

        if (null != dartProtectObj)
        {
            dartProtectObj.SetActive(false);
        }

        if (null != mobaObj)
        {
            mobaObj.SetActive(false);
        }
    }

    /// <summary>
    /// Runs whenever this component is disabled, including when the window is destroyed. It clears
    /// the manager's live battle counters and resource, flag and area states to their default
    /// values. BattleSettlementType, BattleResult and battleSettlementList are not reset here.
    /// </summary>
    void OnDisable()
    {
        GameCenter.battleFieldMng.BattleReport = BattleReport.None;
        GameCenter.battleFieldMng.CampTwo = 0;
        GameCenter.battleFieldMng.CampThree = 0;
        GameCenter.battleFieldMng.PlayerPoint = 0;
        GameCenter.battleFieldMng.KillPlayer = 0;
        GameCenter.battleFieldMng.KillRank = 0;
        GameCenter.battleFieldMng.ContinueKill = 0;
        GameCenter.battleFieldMng.Speed = 0;
        GameCenter.battleFieldMng.RedResourceNum = AlxResource.None;
        GameCenter.battleFieldMng.BlueResourceNum = AlxResource.None;
        GameCenter.battleFieldMng.RedFlagNum = FlagGrab.Lost;
        GameCenter.battleFieldMng.BlueFlagNum = FlagGrab.Lost;
        GameCenter.battleFieldMng.FightOneArea = FightOnePointArea.Green;
    }

    #endregion
}
