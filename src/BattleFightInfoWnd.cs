/*
 * Drives the battlefield status panel: it shows one panel per battle report mode, fills that
 * panel's labels from GameCenter.battleFieldMng, and runs the mode's countdown timer from
 * GameCenter.dungeonMng. HandEvent subscribes Refresh, RefAlx, RefFlag, RefFightOnePointArea and
 * CountDown to manager events, so later server updates repaint the matching parts on their own.
 * Refresh stores the current mode in curBattleReport, and CountDown reads that field to pick which
 * timer to start, so Refresh has to run before CountDown. The firstInto flag limits the countdown
 * Refresh starts to the first refresh after each enable. OnDisable clears the flag again.
 */
using UnityEngine;
/// <summary>
/// 冰龙堡垒战场UI
/// </summary>
public class BattleFightInfoWnd : GUIBase {
    /// <summary>
    /// Mode cached by Refresh and read by CountDown. It stays at the enum's default until the first
    /// Refresh, so a CountDown event arriving before then matches that default and not the live
    /// mode.
    /// </summary>
    protected BattleReport curBattleReport;
    public GameObject noneObj;
    public GameObject titleObj;
    public GameObject resourceObj;
    public UILabel sunLab;
    public GameObject redResource;
    public GameObject redResourceOne;
    public GameObject redResourceTwo;
    public UILabel dawnLab;
    public GameObject blueResource;
    public GameObject blueResourceOne;
    public GameObject blueResourceTwo;
    public UITimer timeResource;
    public GameObject flagObj;
    public UILabel sunObj;
    public GameObject redGetFlag;
    public UILabel dawnObj;
    public GameObject blueGetFlag;
    public UITimer timeFlag;
    public GameObject meleeObj;
    public UILabel meleeKill;
    public UILabel meleeCut;
    public UILabel meleePoint;
    public UITimer timeMelee;
    public GameObject fightPointOneObj;
    public UILabel fightOneSpeed;
    public UILabel fightOnePoint;
    public UILabel fightOneKill;
    public UILabel fightOneRank;
    public UITimer timeFightOne;
    public GameObject greenLab;
    public GameObject blueLab;
    public GameObject redLabl;
    public GameObject fightPointTwoObj;
    public UILabel fightTwoSpeed;
    public UILabel fightTwoPoint;
    public UILabel fightTwoKill;
    public UILabel fightTwoRank;
    public UITimer timeFightTwo;
    public GameObject dartProtectObj;
    public UILabel sunDart;
    public UILabel dawnDart;
    public UITimer timeDart;
    public GameObject mobaObj;
    public UILabel sunMoba;
    public UILabel dawnMoba;
    public UITimer timeMoba;
    public UIButton quitBtn;
    /// <summary>
    /// Last dungeon time passed to the active timer. CountDown overwrites it from dungeonMng before
    /// each use, so the starting 600 is never sent to a timer.
    /// </summary>
    protected int tmp = 600;
    /// <summary>
    /// True while no Refresh has run since the last enable. The first Refresh clears it and starts
    /// a countdown, and OnDisable sets it back so the next opening starts the timer again.
    /// </summary>
    protected bool firstInto = true;




    /// <summary>
    /// Sets the GUIBase layer and exclusion flags, binds the quit button, then checks every
    /// inspector reference. A missing reference only logs an error and never stops setup, because
    /// each later use of these fields checks for null itself.
    /// </summary>
    private void Awake() {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = false;
        // The click handler is assigned with = and not +=, so any earlier onClick on this button's
        // listener is replaced by QuitBattle.
        if (quitBtn != null) {
            UIEventListener.Get(quitBtn.gameObject).onClick = QuitBattle;
        } else {
            Debug.LogError("退出战场按钮引用丢失");
        }

        // The checks below are only diagnostics for a prefab with a broken link. Every refresh
        // method skips a null field, so the window still opens with that element missing.
        if (noneObj == null) {
            Debug.LogError("战场state预制上noneObj引用丢失");
        }
        if (resourceObj == null) {
            Debug.LogError("战场state预制上resourceObj引用丢失");
        }
        if (sunLab == null) {
            Debug.LogError("战场state预制上sunLab引用丢失");
        }
        if (redResource == null) {
            Debug.LogError("战场state预制上redResource引用丢失");
        }
        if (redResourceOne == null) {
            Debug.LogError("战场state预制上redResourceOne引用丢失");
        }
        if (redResourceTwo == null) {
            Debug.LogError("战场state预制上redResourceTwo引用丢失");
        }
        if (dawnLab == null) {
            Debug.LogError("战场state预制上dawnLab引用丢失");
        }
        if (blueResource == null) {
            Debug.LogError("战场state预制上blueResource引用丢失");
        }
        if (blueResourceOne == null) {
            Debug.LogError("战场state预制上blueResourceOne引用丢失");
        }
        if (blueResourceTwo == null) {
            Debug.LogError("战场state预制上blueResourceTwo引用丢失");
        }
        if (timeResource == null) {
            Debug.LogError("战场state预制上timeResource引用丢失");
        }
        if (flagObj == null) {
            Debug.LogError("战场state预制上flagObj引用丢失");
        }
        if (sunObj == null) {
            Debug.LogError("战场state预制上sunObj引用丢失");
        }
        if (redGetFlag == null) {
            Debug.LogError("战场state预制上redGetFlag引用丢失");
        }
        if (dawnObj == null) {
            Debug.LogError("战场state预制上dawnObj引用丢失");
        }
        if (blueGetFlag == null) {
            Debug.LogError("战场state预制上blueGetFlag引用丢失");
        }
        if (timeFlag == null) {
            Debug.LogError("战场state预制上timeFlag引用丢失");
        }
        if (meleeObj == null) {
            Debug.LogError("战场state预制上meleeObj引用丢失");
        }
        if (meleeKill == null) {
            Debug.LogError("战场state预制上meleeKill引用丢失");
        }
        if (meleeCut == null) {
            Debug.LogError("战场state预制上meleeCut引用丢失");
        }
        if (meleePoint == null) {
            Debug.LogError("战场state预制上meleePoint引用丢失");
        }
        if (timeMelee == null) {
            Debug.LogError("战场state预制上timeMelee引用丢失");
        }
        if (fightPointOneObj == null) {
            Debug.LogError("战场state预制上fightPointOneObj引用丢失");
        }
        if (fightOneSpeed == null) {
            Debug.LogError("战场state预制上fightOneSpeed引用丢失");
        }
        if (fightOnePoint == null) {
            Debug.LogError("战场state预制上fightOnePoint引用丢失");
        }
        if (fightOneKill == null) {
            Debug.LogError("战场state预制上fightOneKill引用丢失");
        }
        if (fightOneRank == null) {
            Debug.LogError("战场state预制上fightOneRank引用丢失");
        }
        if (timeFightOne == null) {
            Debug.LogError("战场state预制上timeFightOne引用丢失");
        }
        if (timeFightOne == null) {
            Debug.LogError("战场state预制上timeFightOne引用丢失");
        }
        if (greenLab == null) {
            Debug.LogError("战场state预制上greenLab引用丢失");
        }
        if (blueLab == null) {
            Debug.LogError("战场state预制上blueLab引用丢失");
        }
        if (redLabl == null) {
            Debug.LogError("战场state预制上redLabl引用丢失");
        }
        if (fightPointTwoObj == null) {
            Debug.LogError("战场state预制上fightPointTwoObj引用丢失");
        }
        if (fightTwoSpeed == null) {
            Debug.LogError("战场state预制上fightTwoSpeed引用丢失");
        }
        if (fightTwoPoint == null) {
            Debug.LogError("战场state预制上fightTwoPoint引用丢失");
        }
        if (fightTwoKill == null) {
            Debug.LogError("战场state预制上fightTwoKill引用丢失");
        }
        if (fightTwoRank == null) {
            Debug.LogError("战场state预制上fightTwoRank引用丢失");
        }
        if (timeFightTwo == null) {
            Debug.LogError("战场state预制上timeFightTwo引用丢失");
        }
        if (dartProtectObj == null) {
            Debug.LogError("战场state预制上dartProtectObj引用丢失");
        }
        if (sunDart == null) {
            Debug.LogError("战场state预制上sunDart引用丢失");
        }
        if (dawnDart == null) {
            Debug.LogError("战场state预制上dawnDart引用丢失");
        }
        if (timeDart == null) {
            Debug.LogError("战场state预制上timeDart引用丢失");
        }
        if (mobaObj == null) {
            Debug.LogError("战场state预制上mobaObj引用丢失");
        }
        if (sunMoba == null) {
            Debug.LogError("战场state预制上sunMoba引用丢失");
        }
        if (dawnMoba == null) {
            Debug.LogError("战场state预制上dawnMoba引用丢失");
        }
        if (timeMoba == null) {
            Debug.LogError("战场state预制上timeMoba引用丢失");
        }
        if (titleObj == null) {
            Debug.LogError("战场state预制上titleObj引用丢失");
        }
    }

    void Start () {
        
    }

    /// <summary>
    /// Refresh runs first so curBattleReport is set, and the first-time countdown can start, before
    /// the resource and flag indicators are drawn. The defend-point area indicator is not drawn
    /// here and only changes when its update event fires.
    /// </summary>
    protected override void OnOpen() {
        base.OnOpen();

        Refresh();

        RefAlx();

        RefFlag();
    }

    protected override void OnClose() {
        base.OnClose();
    }

    /// <summary>
    /// Each handler is removed before it is added, because removing a delegate that is not
    /// subscribed does nothing in C#. Binding twice in a row therefore still leaves exactly one
    /// subscription, and a single unbind removes it fully.
    /// </summary>
    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        if (_bind) {
            //计时
            GameCenter.dungeonMng.OnDungeonTimeUpdate -= CountDown;
            GameCenter.dungeonMng.OnDungeonTimeUpdate += CountDown;
            //刷新战报
            GameCenter.battleFieldMng.OnBattleReportUpdate -= Refresh;
            GameCenter.battleFieldMng.OnBattleReportUpdate += Refresh;
            //刷新资源
            GameCenter.battleFieldMng.OnResourceNumUpdate -= RefAlx;
            GameCenter.battleFieldMng.OnResourceNumUpdate += RefAlx;
            //刷新抢旗
            GameCenter.battleFieldMng.OnFlagNumUpdateEvent -= RefFlag;
            GameCenter.battleFieldMng.OnFlagNumUpdateEvent += RefFlag;
            //刷新攻防
            GameCenter.battleFieldMng.OnFightOneAreaUpdate -= RefFightOnePointArea;
            GameCenter.battleFieldMng.OnFightOneAreaUpdate += RefFightOnePointArea;
            
        } else {
            //计时
            GameCenter.dungeonMng.OnDungeonTimeUpdate -= CountDown;
            //刷新战报
            GameCenter.battleFieldMng.OnBattleReportUpdate -= Refresh;
            //刷新资源
            GameCenter.battleFieldMng.OnResourceNumUpdate -= RefAlx;
            //刷新抢旗
            GameCenter.battleFieldMng.OnFlagNumUpdateEvent -= RefFlag;
            //刷新攻防
            GameCenter.battleFieldMng.OnFightOneAreaUpdate -= RefFightOnePointArea;
        }
    }

    /// <summary>
    /// Queues client message 273 with two callbacks. Only the first callback sends the request to
    /// leave the dungeon, and the second one is empty, so choosing it just closes the prompt.
    /// </summary>
    void QuitBattle(GameObject _obj) {
        GameCenter.messageMng.AddClientMsg(273,
            (a) => {
                GameCenter.dungeonMng.C2S_RequestQuitDG();
            },
            (a) => {
                //取消
            });
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    void CountDown() {
        // Reads the remaining dungeon time on each time-update event and restarts only the timer
        // that belongs to the cached mode. For example, with curBattleReport equal to Flag, only
        // timeFlag is shown and restarted, and the other timers keep their last state.
        tmp = GameCenter.dungeonMng.DungeonTime;
        // Modes with no timer here, such as None or the five title-less modes, fall through every
        // branch, so nothing is shown or restarted for them.
        if (curBattleReport == BattleReport.Resource) {
            if (timeResource != null) {
                timeResource.gameObject.SetActive(true);
                timeResource.StartIntervalTimer(tmp);
                // Assigning onTimeOut with = replaces the handler from the previous event instead
                // of stacking a new one. When the interval runs out, the timer object hides itself
                // until the next time update turns it on again.
                timeResource.onTimeOut = (x) => {
                    timeResource.gameObject.SetActive(false);
                };
            }
        } else if (curBattleReport == BattleReport.Flag) {
            if (timeFlag != null) {
                timeFlag.gameObject.SetActive(true);
                timeFlag.StartIntervalTimer(tmp);
                timeFlag.onTimeOut = (x) => {
                    timeFlag.gameObject.SetActive(false);
                };
            }
        } else if (curBattleReport == BattleReport.Melee) {
            if (timeMelee != null) {
                timeMelee.gameObject.SetActive(true);
                timeMelee.StartIntervalTimer(tmp);
                timeMelee.onTimeOut = (x) => {
                    timeMelee.gameObject.SetActive(false);
                };
            }
        } else if (curBattleReport == BattleReport.FightPointOne) {
            if (timeFightOne != null) {
                timeFightOne.gameObject.SetActive(true);
                timeFightOne.StartIntervalTimer(tmp);
                timeFightOne.onTimeOut = (x) => {
                    timeFightOne.gameObject.SetActive(false);
                };
            }
        } else if (curBattleReport == BattleReport.FightPointTwo) {
            if (timeFightTwo != null) {
                timeFightTwo.gameObject.SetActive(true);
                timeFightTwo.StartIntervalTimer(tmp);
                timeFightTwo.onTimeOut = (x) => {
                    timeFightTwo.gameObject.SetActive(false);
                };
            }
        } else if (curBattleReport == BattleReport.DartProtect) {
            if (timeDart != null) {
                timeDart.gameObject.SetActive(true);
                timeDart.StartIntervalTimer(tmp);
                timeDart.onTimeOut = (x) => {
                    timeDart.gameObject.SetActive(false);
                };
            }
        } else if (curBattleReport == BattleReport.Moba) {
            if (timeMoba != null) {
                timeMoba.gameObject.SetActive(true);
                timeMoba.StartIntervalTimer(tmp);
                timeMoba.onTimeOut = (x) => {
                    timeMoba.gameObject.SetActive(false);
                };
            }
        }
    }

    /// <summary>
    /// 战报模式
    /// </summary>
    void Refresh() {
        // Reads the mode from the manager and rebuilds the panel for it. Every branch first calls
        // HideBattleReport, so exactly one mode panel is visible afterwards. A value that matches
        // no branch leaves the panels as they were.
        curBattleReport = GameCenter.battleFieldMng.BattleReport;
        // No active report: only the placeholder panel is shown.
        if (curBattleReport == BattleReport.None) {
            HideBattleReport();
            if (noneObj != null) {
                noneObj.SetActive(true);
            }
        } else if (curBattleReport == BattleReport.Resource) {
            // The team-score modes (Resource, Flag, DartProtect, Moba) all read the same CampThree
            // and CampTwo counters, and only the target labels differ.
            HideBattleReport();
            if (resourceObj != null) {
                resourceObj.SetActive(true);
            }
            // In every mode the sun label shows CampThree and the dawn label CampTwo.
            if (sunLab != null) {
                // The "[b]" prefix is NGUI's BBCode bold tag, so every value on this panel is
                // drawn in bold.
                sunLab.text = "[b]" + GameCenter.battleFieldMng.CampThree.ToString();
            }
            if (dawnLab != null) {
                dawnLab.text = "[b]" + GameCenter.battleFieldMng.CampTwo.ToString();
            }
        } else if (curBattleReport == BattleReport.Flag) {
            HideBattleReport();
            if (flagObj != null) {
                flagObj.SetActive(true);
            }
            if (sunObj != null) {
                sunObj.text = "[b]" + GameCenter.battleFieldMng.CampThree.ToString();
            }
            if (dawnObj != null) {
                dawnObj.text = "[b]" + GameCenter.battleFieldMng.CampTwo.ToString();
            }
        } else if (curBattleReport == BattleReport.Melee) {
            HideBattleReport();
            if (meleeObj != null) {
                meleeObj.SetActive(true);
            }
            if (meleeKill != null) {
                // Melee shows personal stats: kills, the ContinueKill streak and the player's
                // points.
                meleeKill.text = "[b]" + GameCenter.battleFieldMng.KillPlayer.ToString();
            }
            if (meleeCut != null) {
                meleeCut.text = "[b]" + GameCenter.battleFieldMng.ContinueKill.ToString();
            }
            if (meleePoint != null) {
                meleePoint.text = "[b]" + GameCenter.battleFieldMng.PlayerPoint.ToString();
            }
        }else if (curBattleReport == BattleReport.FightPointOne) {
            HideBattleReport();
            if (fightPointOneObj != null) {
                fightPointOneObj.SetActive(true);
            }
            // Both defend-point modes read the same four manager values, Speed, PlayerPoint,
            // KillPlayer and KillRank, and differ only in which panel gets them.
            if (fightOneSpeed != null) {
                fightOneSpeed.text = "[b]" + GameCenter.battleFieldMng.Speed.ToString();
            }
            if (fightOnePoint != null) {
                fightOnePoint.text = "[b]" + GameCenter.battleFieldMng.PlayerPoint.ToString();
            }
            if (fightOneKill != null) {
                fightOneKill.text = "[b]" + GameCenter.battleFieldMng.KillPlayer.ToString();
            }
            if (fightOneRank != null) {
                fightOneRank.text = "[b]" + GameCenter.battleFieldMng.KillRank.ToString();
            }   
        } else if (curBattleReport == BattleReport.FightPointTwo) {
            HideBattleReport();
            if (fightPointTwoObj != null) {
                fightPointTwoObj.SetActive(true);
            }
            if (fightTwoSpeed != null) {
                fightTwoSpeed.text = "[b]" + GameCenter.battleFieldMng.Speed.ToString();
            }
            if (fightTwoPoint != null) {
                fightTwoPoint.text = "[b]" + GameCenter.battleFieldMng.PlayerPoint.ToString();
            }
            if (fightTwoKill != null) {
                fightTwoKill.text = "[b]" + GameCenter.battleFieldMng.KillPlayer.ToString();
            }
            if (fightTwoRank != null) {
                fightTwoRank.text = "[b]" + GameCenter.battleFieldMng.KillRank.ToString();
            }   
        }else if (curBattleReport == BattleReport.DartProtect) {
            HideBattleReport();
            if (dartProtectObj != null) {
                dartProtectObj.SetActive(true);
            }
            if (sunDart != null) {
                sunDart.text = "[b]" + GameCenter.battleFieldMng.CampThree.ToString();
            }
            if (dawnDart != null) {
                dawnDart.text = "[b]" + GameCenter.battleFieldMng.CampTwo.ToString();
            }
        }else if (curBattleReport == BattleReport.Moba) {
            HideBattleReport();
            if (mobaObj != null) {
                mobaObj.SetActive(true);
            }
            if (sunMoba != null) {
                // Scores of zero or below are shown as 0. For example, CampThree = -3 shows
                // "[b]0", and CampThree = 12 shows "[b]12".
                if (GameCenter.battleFieldMng.CampThree <= 0) {
                    sunMoba.text = "[b]" + 0.ToString();
                }else {
                    sunMoba.text = "[b]" + GameCenter.battleFieldMng.CampThree.ToString();
                }
            }
            if (dawnMoba != null) {
                if (GameCenter.battleFieldMng.CampTwo <= 0) {
                    dawnMoba.text = "[b]" + 0.ToString();
                }else {
                    dawnMoba.text = "[b]" + GameCenter.battleFieldMng.CampTwo.ToString();
                }
            }
        } else if (curBattleReport == BattleReport.Dyhbl ||  curBattleReport == BattleReport.Hyzwdfn || curBattleReport == BattleReport.Syswz || curBattleReport == BattleReport.Rmrg || curBattleReport == BattleReport.Emgc) {
            // HideBattleReport has just turned the title on, so this turns it back off. These five
            // modes show neither a panel nor a title.
            HideBattleReport();
            if (titleObj != null) {
                titleObj.SetActive(false);
            }
        }

        // Starts the countdown only on the first refresh after an enable, so later report updates
        // do not restart the timer. Further restarts come from the dungeon time event.
        if (firstInto) {
            firstInto = false;
            CountDown();
        }
    }

    /// <summary>
    /// Turns off all eight mode panels and turns the title on. This resets the panel to a common
    /// starting state that each Refresh branch then adjusts.
    /// </summary>
    void HideBattleReport() {
        if (noneObj != null) {
            noneObj.SetActive(false);
        }
        if (resourceObj != null) {
            resourceObj.SetActive(false);
        }
        if (flagObj != null) {
            flagObj.SetActive(false);
        }
        if (meleeObj != null) {
            meleeObj.SetActive(false);
        }
        if (fightPointOneObj != null) {
            fightPointOneObj.SetActive(false);
        }
        if (fightPointTwoObj != null) {
            fightPointTwoObj.SetActive(false);
        }
        if (dartProtectObj != null) {
            dartProtectObj.SetActive(false);
        }
        if (mobaObj != null) {
            mobaObj.SetActive(false);
        }
        // The title is on by default. Only the Dyhbl-group branch in Refresh turns it off again
        // after this call.
        if (titleObj != null) {
            titleObj.SetActive(true);
        }
    }

    /// <summary>
    /// Re-arms the first-refresh countdown, so reopening the window restarts the timer even before
    /// the next dungeon time event arrives.
    /// </summary>
    void OnDisable() {
        firstInto = true;
    }

    /// <summary>
    /// 刷新资源数量
    /// </summary>
    void RefAlx() {
        // Maps each side's resource count to three stacked icons, from none to all three. For
        // example, Two turns on redResource and redResourceOne and turns off redResourceTwo. A
        // value outside None through Three leaves that side's icons unchanged.
        if (GameCenter.battleFieldMng.RedResourceNum == AlxResource.None) {
            if (redResource!=null) {
                redResource.SetActive(false);
            }
            if (redResourceOne != null) {
                redResourceOne.SetActive(false);
            }
            if (redResourceTwo != null) {
                redResourceTwo.SetActive(false);
            }
        }else if (GameCenter.battleFieldMng.RedResourceNum == AlxResource.One) {
            if (redResource != null) {
                redResource.SetActive(true);
            }
            if (redResourceOne != null) {
                redResourceOne.SetActive(false);
            }
            if (redResourceTwo != null) {
                redResourceTwo.SetActive(false);
            }
        } else if (GameCenter.battleFieldMng.RedResourceNum == AlxResource.Two) {
            if (redResource != null) {
                redResource.SetActive(true);
            }
            if (redResourceOne != null) {
                redResourceOne.SetActive(true);
            }
            if (redResourceTwo != null) {
                redResourceTwo.SetActive(false);
            }
        } else if (GameCenter.battleFieldMng.RedResourceNum == AlxResource.Three) {
            if (redResource != null) {
                redResource.SetActive(true);
            }
            if (redResourceOne != null) {
                redResourceOne.SetActive(true);
            }
            if (redResourceTwo != null) {
                redResourceTwo.SetActive(true);
            }
        }

        // Blue uses the same mapping as red, with the cases checked in reverse order. Each case
        // sets all three icons, so the order does not change the result.
        if (GameCenter.battleFieldMng.BlueResourceNum == AlxResource.Three) {
            if (blueResource != null) {
                blueResource.SetActive(true);
            }
            if (blueResourceOne != null) {
                blueResourceOne.SetActive(true);
            }
            if (blueResourceTwo != null) {
                blueResourceTwo.SetActive(true);
            }
        } else if (GameCenter.battleFieldMng.BlueResourceNum == AlxResource.Two) {
            if (blueResource != null) {
                blueResource.SetActive(true);
            }
            if (blueResourceOne != null) {
                blueResourceOne.SetActive(true);
            }
            if (blueResourceTwo != null) {
                blueResourceTwo.SetActive(false);
            }
        } else if (GameCenter.battleFieldMng.BlueResourceNum == AlxResource.One) {
            if (blueResource != null) {
                blueResource.SetActive(true);
            }
            if (blueResourceOne != null) {
                blueResourceOne.SetActive(false);
            }
            if (blueResourceTwo != null) {
                blueResourceTwo.SetActive(false);
            }
        } else if (GameCenter.battleFieldMng.BlueResourceNum == AlxResource.None) {
            if (blueResource != null) {
                blueResource.SetActive(false);
            }
            if (blueResourceOne != null) {
                blueResourceOne.SetActive(false);
            }
            if (blueResourceTwo != null) {
                blueResourceTwo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新旗子
    /// </summary>
    void RefFlag() {
        // Shows each side's flag marker only when its state is Got. Any other FlagGrab value hides
        // the marker, so a missing state reads as not captured.
        if (redGetFlag != null) {
            if (GameCenter.battleFieldMng.RedFlagNum == FlagGrab.Got) {
                redGetFlag.SetActive(true);
            } else {
                redGetFlag.SetActive(false);
            }
        }

        if (blueGetFlag != null) {
            if (GameCenter.battleFieldMng.BlueFlagNum == FlagGrab.Got) {
                blueGetFlag.SetActive(true);
            }else {
                blueGetFlag.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新攻防战点的区域显示
    /// </summary>
    void RefFightOnePointArea() {
        // Shows exactly one of the three area markers: Green turns on greenLab, Blue turns on
        // blueLab, and Red turns on redLabl. Any other FightOneArea value leaves all three markers
        // as they were.
        if (GameCenter.battleFieldMng.FightOneArea == FightOnePointArea.Green) {
            if (greenLab != null) {
                greenLab.SetActive(true);
            }
            if (blueLab != null) {
                blueLab.SetActive(false);
            }
            if (redLabl != null) {
                redLabl.SetActive(false);
            }
        } else if (GameCenter.battleFieldMng.FightOneArea == FightOnePointArea.Blue) {
            if (greenLab != null) {
                greenLab.SetActive(false);
            }
            if (blueLab != null) {
                blueLab.SetActive(true);
            }
            if (redLabl != null) {
                redLabl.SetActive(false);
            }
        } else if (GameCenter.battleFieldMng.FightOneArea == FightOnePointArea.Red) {
            if (greenLab != null) {
                greenLab.SetActive(false);
            }
            if (blueLab != null) {
                blueLab.SetActive(false);
            }
            if (redLabl != null) {
                redLabl.SetActive(true);
            }
        }
    }
}
