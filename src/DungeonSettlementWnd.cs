/*
 * Shows the settlement window at the end of a dungeon run. It reads the result and dungeon kind
 * from GameCenter.settlementMng, turns on the win or fail markers and the panel set for that kind,
 * and reveals the whole window after a delay. Awake wires the buttons, and Start calls Determine,
 * which schedules winDelay or failDelay by name and then runs Settlement at once. The values
 * themselves arrive through settlementMng events bound in HandEvent: Refresh fills the labels,
 * starts the number tweens and builds the drop list, and RefreshArena fills the arena comparison.
 * Once the window is shown, a 15 second timer or any button sends a quit or climb-tower challenge
 * request and then releases this window through uIMng.
 */
using UnityEngine;
using System;

/// <summary>
/// The serialized references below are optional, and most uses are wrapped in null checks.
/// quitWaitTime must always be set, because RefreshTime uses it directly. itemGrid must be set
/// whenever items dropped, because the drop loop parents clones under it.
/// </summary>
public class DungeonSettlementWnd : GUIBase
{
    //当前副本的结果
    protected SettlementResult curDungeonResult;
    //当前副本的类型(是否是金币副本还是经验副本 还是 金币副本)
    protected DungeonsType curDungeonType;

    //总界面
    public GameObject whole;
    //胜利界面标志
    public GameObject dungeonWin;
    //失败界面标志
    public GameObject dungeonFail;
    //掉落物品列表
    public UIGrid itemGrid;
    /// <summary>
    /// Template for the drop list: Refresh clones it once per dropped item and puts each clone
    /// under itemGrid.
    /// </summary>
    public ItemUI itemui;
    //背景 
    public GameObject bg;
    /// <summary>
    /// ★★★以下为结算内容★★★
    /// </summary>
    /// ★★★1、类似1-1结算★★★
    public GameObject typeOne;
    //结算金币
    public UILabel coin;
    //结算经验
    public UILabel exp;
    //总伤害
    public UILabel damage;
    /// <summary>
    /// Container of the damage line. The guild branch moves it according to whether any items
    /// dropped, and the arena and climb-tower branches hide it.
    /// </summary>
    public GameObject damageObj;

    /// ★★★2、类似金币副本、经验副本结算★★★
    public GameObject typeTwo;
    /// <summary>
    /// Background of the trial panel, switched on together with typeTwo in the gold and exp
    /// branches.
    /// </summary>
    public GameObject typeTwoBack;
    //试炼结算金币
    public UILabel coinTrial;
    //试炼总计金币
    public UILabel coinTotalTrial;
    //试炼结算经验
    public UILabel expTrial;
    //试炼总计经验
    public UILabel expTotalTrial;
    /// <summary>
    /// Switched off in the gold and exp branches; nothing in this class turns it on.
    /// </summary>
    public GameObject heroFail;
    //离开试炼按钮
    public UIButton qiutBtn;
    //退出等待时间
    public UITimer quitWaitTime;
    int tmp = 15;

    /// ★★★3、武道结算★★★
    public GameObject typeThree;
    //自己头像
    public UISprite selfIcon;
    //自己等级
    public UILabel selfLev;
    //自己名字
    public UILabel selfName;
    //自己战力
    public UILabel selfFight;
    //胜利提升排名
    public UILabel rankUp;
    //失败提升排名
    public UILabel noRankUp;
    //当前排名
    public UILabel curRank;
    //被挑战者头像
    public UISprite challedIcon;
    //被挑战者等级
    public UILabel challedLev;
    //被挑战者名字
    public UILabel challedName;
    //被挑战者战力
    public UILabel challedFight;
    //离开武道界面按钮
    public UIButton arenaQuit;

    /// ★★★4、拳皇结算★★★
    public GameObject typeFour;
    //胜利界面标志
    public GameObject clubWinObj;
    //失败界面标志
    public GameObject clubFailObj;
    //胜利界面离开按钮
    public GameObject clubQuitBtn;
    //胜利界面继续挑战按钮
    public GameObject clubNextBtn;
    //已领取按钮
    public GameObject hasGotObj;
    //失败界面离开按钮
    public GameObject clubQuitBtntwo;
    //失败界面再次挑战按钮
    public GameObject clubAgainBtn;

    void Awake()
    {
        // Both values are GUIBase fields: the window does not exclude other windows, and it is
        // placed on the TIP GUI layer.
        mutualExclusion = false;
        layer = GUIZLayer.TIP;
        //总界面置为不可见
        whole.SetActive(false);
        //停止播放背景音乐
        GameCenter.soundMng.StopPlayBGM();
        //点击离开副本按钮
        if (qiutBtn != null)
        {
            // Each handler is attached only when its reference is set. Assigning onClick replaces
            // any handler already on that object instead of adding another one.
            UIEventListener.Get(qiutBtn.gameObject).onClick = OnClickQuitDGBtn;
        }
        //点击离开武道界面按钮
        if (arenaQuit != null)
        {
            UIEventListener.Get(arenaQuit.gameObject).onClick = OnClickQuitArenaBtn;
        }
        //点击拳皇離開按鈕
        if (clubQuitBtn != null)
        {
            UIEventListener.Get(clubQuitBtn.gameObject).onClick = ClubQuit;
        }
        //点击拳皇下一个挑戰按钮
        if (clubNextBtn != null)
        {
            UIEventListener.Get(clubNextBtn.gameObject).onClick = ClubMext;
        }
        //点击拳皇已领取按钮
        if (hasGotObj != null)
        {
            UIEventListener.Get(hasGotObj.gameObject).onClick = ClubHasGot;
        }
        //点击拳皇離開按鈕(2)
        if (clubQuitBtntwo != null)
        {
            UIEventListener.Get(clubQuitBtntwo.gameObject).onClick = ClubQuitTwo;
        }
        //点击拳皇再次挑战按钮
        if (clubAgainBtn != null)
        {
            UIEventListener.Get(clubAgainBtn.gameObject).onClick = ClubAgain;
        }

    }

    void Start()
    {
        // whole stays hidden until winDelay or failDelay turns it on, so the panel switching done
        // by Determine and Settlement is not seen while it happens.
        if (whole != null)
        {
            whole.SetActive(false);
        }
        // Determine reads DGResult and DungeonsType from settlementMng only here, so those values
        // must already be set when the window starts.
        Determine();
    }
    /// <summary>
    /// 胜利界面延时方法Invoke
    /// </summary>
    void winDelay()
    {
        //显示界面
        if (whole != null)
            whole.SetActive(true);
        // The timer starts only after the window becomes visible, so the automatic exit counts
        // from the moment the result appears, not from when the window was created.
        RefreshTime();
        GameCenter.soundMng.DungeonWin();
    }
    /// <summary>
    /// 失败界面延时方法，Invoke
    /// </summary>
    void failDelay()
    {
        //显示界面
        if (whole != null)
            whole.SetActive(true);
        // Same as winDelay except for the sound; the fail path reaches it after 0.5 seconds
        // instead of 3.
        RefreshTime();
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
    /// <summary>
    /// 绑定或反绑事件
    /// </summary>
    /// <param name="_bind"></param>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // Refresh and RefreshArena run only through these two settlementMng events. Unbinding uses
        // the same method groups, so a bind and an unbind must be called in pairs, or each update
        // would call the handlers more than once.
        if (_bind)
        {
            GameCenter.settlementMng.OnDungeonSettlementUpdate += Refresh;
            GameCenter.settlementMng.OnArenaSettlementUpdate += RefreshArena;
        }
        else
        {
            GameCenter.settlementMng.OnDungeonSettlementUpdate -= Refresh;
            GameCenter.settlementMng.OnArenaSettlementUpdate -= RefreshArena;
        }
    }
    /// <summary>
    /// 判断当前副本的结果，并通过一定时间调用结算界面
    /// </summary>
    void Determine()
    {
        // The result and type are cached here. Settlement and the timeout handler in RefreshTime
        // use these cached copies and do not read settlementMng again.
        curDungeonResult = GameCenter.settlementMng.DGResult;
        curDungeonType = GameCenter.settlementMng.DungeonsType;
        //失败，需显示失败界面
        if (curDungeonResult == SettlementResult.Fail)
        {
            //界面1的失败界面标志打开 胜利界面关闭
            if (dungeonFail != null)
                dungeonFail.SetActive(true);
            if (dungeonWin != null)
                dungeonWin.SetActive(false);


            //武道胜利界面，显示提升几名
            if (rankUp != null)
                rankUp.gameObject.SetActive(false);
            //显示当前排名
            if (curRank != null)
                curRank.gameObject.SetActive(false);
            //武道失败界面，显示不能提升几名
            if (noRankUp != null)
                noRankUp.gameObject.SetActive(true);
            //拳皇撥開
            if (clubWinObj != null)
                clubWinObj.SetActive(false);
            // The fail path then calls failDelay by its string name after 0.5 seconds; renaming
            // that method would break the call without any compile error.
            if (clubFailObj != null)
                clubFailObj.SetActive(true);
            //界面延时为0.5秒,说明失败不需要烟花
            Invoke("failDelay", 0.5f);
        }
        //胜利显示胜利界面
        else
        {
            // Every result other than Fail, not only a win value, takes this branch and shows the
            // win markers.
            if (dungeonWin != null)
                dungeonWin.SetActive(true);
            if (dungeonFail != null)
                dungeonFail.SetActive(false);


            // The rank labels are made visible here, but their text is filled only when
            // RefreshArena runs.
            if (rankUp != null)
                rankUp.gameObject.SetActive(true);
            //显示当前排名
            if (curRank != null)
                curRank.gameObject.SetActive(true);
            //武道失败界面，显示不能提升几名
            if (noRankUp != null)
                noRankUp.gameObject.SetActive(false);
            //拳皇撥開
            if (clubWinObj != null)
                clubWinObj.SetActive(true);
            // The win path waits 3 seconds before winDelay, six times the fail delay. Settlement
            // below still runs at once, so the panels are arranged while the window is hidden.
            if (clubFailObj != null)
                clubFailObj.SetActive(false);
            //界面延时显示胜利界面
            Invoke("winDelay", 3f);
        }
        //执行结算
        Settlement();
    }
    /// <summary>
    /// 根据当前副本结果进行的副本类型，进行副本奖励结算
    /// </summary>
    void Settlement()
    {
        //离开试炼地图按钮置为可见
        if (qiutBtn != null)//非试炼类型副本默认显示继续挑战按钮
            qiutBtn.gameObject.SetActive(true);
        // qiutBtn has just been shown for every kind, and only the arena and climb-tower branches
        // hide it again. Most branches turn on exactly one of typeOne to typeFour, but climb tower
        // shows both typeOne and typeFour. Any kind not listed leaves the panels as the prefab set
        // them.
        if (curDungeonType == DungeonsType.NORMAL)
        {
            //普通副本的奖励面板打开
            if (typeOne != null)
                typeOne.SetActive(true);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.GRASS)
        {
            //草地副本的奖励面板打开
            if (typeOne != null)
                typeOne.SetActive(true);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.GOLD)
        {
            // Gold trial: the shared trial panel shows only the coin pair and hides the exp pair.
            // The EXP branch below does the opposite.
            if (typeOne != null)
                typeOne.SetActive(false);
            if (typeTwo != null)
                typeTwo.SetActive(true);
            if (typeTwoBack != null)
                typeTwoBack.SetActive(true);
            if (typeFour != null)
                typeFour.SetActive(false);

            if (coinTrial != null)
                coinTrial.gameObject.SetActive(true);
            if (coinTotalTrial != null)
                coinTotalTrial.gameObject.SetActive(true);
            if (expTrial != null)
                expTrial.gameObject.SetActive(false);
            if (expTotalTrial != null)
                expTotalTrial.gameObject.SetActive(false);
            if (heroFail != null)
                heroFail.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            //金币副本的奖励面板打开
        }
        else if (curDungeonType == DungeonsType.EXP)
        {
            if (typeOne != null)
                typeOne.SetActive(false);
            if (typeTwo != null)
                typeTwo.SetActive(true);
            if (typeTwoBack != null)
                typeTwoBack.SetActive(true);
            if (coinTrial != null)
                coinTrial.gameObject.SetActive(false);
            if (coinTotalTrial != null)
                coinTotalTrial.gameObject.SetActive(false);
            if (expTrial != null)
                expTrial.gameObject.SetActive(true);
            if (expTotalTrial != null)
                expTotalTrial.gameObject.SetActive(true);
            if (heroFail != null)
                heroFail.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.HERO)
        {
            if (typeOne != null)
                typeOne.SetActive(true);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.GUILD)
        {
            // Guild reuses the normal panel without the exp label and moves the coin and damage
            // lines according to whether any items dropped.
            if (typeOne != null)
                typeOne.SetActive(true);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (exp != null)
                exp.gameObject.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            // With an empty drop dictionary, coin is placed at local y 20 and damage at y -50.
            // With one or more drops, coin moves to y 10 and damage to y 16.
            if (GameCenter.settlementMng.DungeonSettlementDic.Count == 0)
            {
                if (coin != null)
                    coin.transform.localPosition = new Vector3(38, 20, 0);
                if (damageObj != null)
                    damageObj.transform.localPosition = new Vector3(0, -50, 0);
            }
            else
            {
                if (coin != null)
                    coin.transform.localPosition = new Vector3(38, 10, 0);
                if (damageObj != null)
                    damageObj.transform.localPosition = new Vector3(0, 16, 0);
            }
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.ARENA)
        {
            // Arena shows only the comparison panel. Because qiutBtn is hidden, the player leaves
            // through arenaQuit or when the timer runs out.
            if (typeOne != null)
                typeOne.SetActive(false);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (qiutBtn != null)//武道副本隐藏继续挑战按钮
                qiutBtn.gameObject.SetActive(false);
            if (damageObj != null)
                damageObj.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(true);

            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.STORY)
        {
            //普通副本的奖励面板打开
            if (typeOne != null)
                typeOne.SetActive(true);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.STORYDUNGEONS)
        {
            //普通副本的奖励面板打开
            if (typeOne != null)
                typeOne.SetActive(true);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(false);
        }
        else if (curDungeonType == DungeonsType.CLIMBTOWER)
        {
            // Climb tower reuses typeOne with coin, exp and damage hidden, and adds the typeFour
            // button set.
            if (typeOne != null)
                typeOne.SetActive(true);
            if (coin != null)
                coin.gameObject.SetActive(false);
            if (exp != null)
                exp.gameObject.SetActive(false);
            if (typeTwo != null)
                typeTwo.SetActive(false);
            if (typeThree != null)
                typeThree.SetActive(false);
            if (typeFour != null)
                typeFour.SetActive(true);
            if (qiutBtn != null)
                qiutBtn.gameObject.SetActive(false);
            // BoxShutNum is compared with the number of rows in the boxing club table. When they
            // are equal, for example 10 of 10, the claimed marker replaces the next-challenge
            // button; at 7 of 10 the next-challenge button shows. RefreshTime uses the same test
            // to choose what happens on timeout.
            if (damageObj != null)
                damageObj.gameObject.SetActive(false);
            //刚登陆的情况下判断是否已经全部开启宝箱,开启显示已领取
            if (GameCenter.settlementMng.BoxShutNum == ConfigMng.Instance.GetBoxingClubRefTable().Count)
            {
                //如果都打开显示已领取
                if (hasGotObj != null)
                    hasGotObj.SetActive(true);
                //隐藏下一个的按钮
                if (clubNextBtn != null)
                    clubNextBtn.SetActive(false);
            }
            else
            {
                //失败和胜利时都显示下一个挑戰按鈕
                if (hasGotObj != null)
                    hasGotObj.SetActive(false);
                if (clubNextBtn != null)
                    clubNextBtn.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Releases this window when passed true; passing false does nothing.
    /// </summary>
    void SceneStateChange(bool _bool)
    {
        if (_bool)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
        }
    }
    /// <summary>
    /// 刷新退出倒计时
    /// 点击退出按钮 退出等待结束退出副本(拳皇离开动作不同)
    /// </summary>
    private void RefreshTime()
    {
        // The argument is 15 plus the whole seconds of real time since startup, with the fraction
        // dropped. For example, at 100.7 seconds the argument is 115.
        quitWaitTime.StartTimer(15 + (int)Time.realtimeSinceStartup);
        // Each call replaces the timeout handler instead of adding one. The handler reads
        // curDungeonType and curDungeonResult when it fires, not when it is assigned.
        quitWaitTime.onTimeOut = (x) =>
        {
            // Climb tower on timeout: a fail, or all boxes claimed, leaves the dungeon. Any other
            // case requests the next challenge, the same action as clubNextBtn.
            if (curDungeonType == DungeonsType.CLIMBTOWER)
            {
                //如果是失败，则直接退出通天塔
                if (curDungeonResult == SettlementResult.Fail)
                {
                    GameCenter.dungeonMng.C2S_RequestQuitDG();
                    GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
                }
                else if (GameCenter.settlementMng.BoxShutNum == ConfigMng.Instance.GetBoxingClubRefTable().Count)
                {
                    GameCenter.dungeonMng.C2S_RequestQuitDG();
                    GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
                }
                else
                {
                    // Every branch sends its single request first and then releases this window.
                    GameCenter.boxingClubMng.C2S_ClimbTowerChallenge();
                    GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
                }
            }
            //其他类型直接退出
            else
            {
                GameCenter.dungeonMng.C2S_RequestQuitDG();
                GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
            }

        };
    }
    /// <summary>
    /// Quit button for the kinds that keep qiutBtn visible; the arena and climb-tower branches hide
    /// it.
    /// </summary>
    private void OnClickQuitDGBtn(GameObject obj)
    {
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// Sends the same request and release as OnClickQuitDGBtn, so arena leaves the dungeon the same
    /// way.
    /// </summary>
    private void OnClickQuitArenaBtn(GameObject obj)
    {
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// 拳皇结算点击离開按鈕
    /// </summary>
    /// <param name="_obj"></param>
    private void ClubQuit(GameObject _obj)
    {
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// 拳皇结算点击继续挑战按鈕
    /// </summary>
    /// <param name="_obj"></param>
    private void ClubMext(GameObject _obj)
    {
        // Next challenge after a climb-tower win. Settlement shows this button only while the box
        // count is below the table row count.
        GameCenter.boxingClubMng.C2S_ClimbTowerChallenge();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// 拳皇结算点击已领取按鈕
    /// </summary>
    /// <param name="_obj"></param>
    private void ClubHasGot(GameObject _obj)
    {
        // Shown only when every box is claimed, so this button leaves the dungeon instead of
        // starting another challenge.
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// 拳皇结算点击離開按鈕(2)
    /// </summary>
    /// <param name="_obj"></param>
    private void ClubQuitTwo(GameObject _obj)
    {
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// 拳皇结算点击再次挑战按鈕
    /// </summary>
    /// <param name="_obj"></param>
    private void ClubAgain(GameObject _obj)
    {
        // Retry after a climb-tower fail, which uses a different request from ClubMext.
        GameCenter.boxingClubMng.C2S_ClimbTwiceChallenge();
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
    }
    /// <summary>
    /// 刷新副本结算
    /// </summary>
    public void Refresh()
    {
        //金币结算数
        if (coin != null)
        {
            // The "[b]" prefix is NGUI bold markup. These texts hold the final values, which are
            // then passed to the TweenerUILabel calls below.
            coin.text = "[b]" + GameCenter.settlementMng.DGSettlementCoin.ToString();
        }
        //经验结算数
        if (exp != null)
        {
            exp.text = "[b]" + GameCenter.settlementMng.DGSettlementExp.ToString();
        }
        //总伤害
        if (damage != null)
        {
            damage.text = "[b]" + GameCenter.settlementMng.DGSettlementDamage.ToString();
        }
        //试炼金币结算
        if (coinTrial != null)
        {
            coinTrial.text = "[b]" + GameCenter.settlementMng.DGSettlementCoin.ToString();
        }
        //试炼总计金币
        if (coinTotalTrial != null)
        {
            coinTotalTrial.text = "[b]" + GameCenter.settlementMng.TrialSettlementCoin.ToString();
        }
        //试炼结算经验
        if (expTrial != null)
        {
            expTrial.text = "[b]" + GameCenter.settlementMng.DGSettlementExp.ToString();
        }
        //试炼总计经验
        if (expTotalTrial != null)
        {
            expTotalTrial.text = "[b]" + GameCenter.settlementMng.TrialSettlementExp.ToString();
        }
        // Each tween gets 1 as its first number and the target value as an int. int.Parse needs
        // the value's string form to be a whole number within int range; otherwise it throws, and
        // the remaining tweens and the drop list are skipped.
        if (coin != null)
            TweenerUILabel.Begin(coin.gameObject, 1, int.Parse(GameCenter.settlementMng.DGSettlementCoin.ToString()));

        if (exp != null)
            TweenerUILabel.Begin(exp.gameObject, 1, int.Parse(GameCenter.settlementMng.DGSettlementExp.ToString()));

        if (damage != null)
            TweenerUILabel.Begin(damage.gameObject, 1, int.Parse(GameCenter.settlementMng.DGSettlementDamage.ToString()));

        if (coinTrial != null)
            TweenerUILabel.Begin(coinTrial.gameObject, 1, int.Parse(GameCenter.settlementMng.DGSettlementCoin.ToString()));

        if (coinTotalTrial != null)
            TweenerUILabel.Begin(coinTotalTrial.gameObject, 1, int.Parse(GameCenter.settlementMng.TrialSettlementCoin.ToString()));

        if (expTrial != null)
            TweenerUILabel.Begin(expTrial.gameObject, 1, int.Parse(GameCenter.settlementMng.DGSettlementExp.ToString()));

        if (expTotalTrial != null)
            TweenerUILabel.Begin(expTotalTrial.gameObject, 1, int.Parse(GameCenter.settlementMng.TrialSettlementExp.ToString()));
        //显示副本打怪掉落的物品
        if (GameCenter.settlementMng.DungeonSettlementDic.Count != 0)
        {
            // Each key is an item id and its value the count. Each pair becomes a preview-only
            // EquipmentInfo, shown through a cloned ItemUI.
            foreach (int key in GameCenter.settlementMng.DungeonSettlementDic.Keys)
            {
                //根据Itemid和数量，生成预览仓库的装备
                EquipmentInfo _itemEquipmentCell = new EquipmentInfo(key, GameCenter.settlementMng.DungeonSettlementDic[key], EquipmentBelongTo.PREVIEW);
                //实例化生成新的ItemUi
                ItemUI item = Instantiate(itemui);
                // Setting transform.parent keeps the world transform. Local position and scale are
                // therefore reset so the clone starts at the grid origin at unit scale before
                // Reposition lays it out.
                item.transform.parent = itemGrid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                //标记为悬浮可查看
                item.ShowTooltip = true;
                item.FillInfo(_itemEquipmentCell);
            }
            if (itemGrid != null)
            {
                // Reposition runs once, after all clones exist, so the grid lays them out
                // together. Clones are added to whatever children the grid already holds, because
                // nothing here removes earlier ones.
                itemGrid.Reposition();
            }
        }
    }
    /// <summary>
    /// 刷新武道结算信息
    /// </summary>
    public void RefreshArena()
    {
        //武道胜利界面，显示提升几名
        if (rankUp != null)
            rankUp.text = "[b]" + GameCenter.settlementMng.RankUp.ToString();
        //显示当前排名
        if (curRank != null)
            curRank.text = "[b]" + GameCenter.settlementMng.NewRank.ToString();
        //根据Profid读表得头像路径
        PlayerConfig _playerConf = ConfigMng.Instance.GetPlayerConfig(GameCenter.settlementMng.SelfProf);
        // The rank texts are filled whether the run was won or lost, because Determine only
        // controls whether they are visible. If no player config exists for SelfProf, selfIcon
        // keeps its previous sprite, the id is logged, and the remaining fields are still filled.
        if (_playerConf != null)
        {
            //显示自己头像
            if (selfIcon != null)
                selfIcon.spriteName = _playerConf.res_head_Icon;
        }
        else
        {
            Debug.LogError("角色表中找不到id为：" + GameCenter.settlementMng.SelfProf + " 的配置");
        }
        //显示自己等级
        if (selfLev != null)
            selfLev.text = "[b]" + GameCenter.settlementMng.SelfLev.ToString();
        //显示自己名称
        if (selfName != null)
            selfName.text = "[b]" + GameCenter.settlementMng.SelfName;
        //显示自己战力
        if (selfFight != null)
            selfFight.text = "[b]" + GameCenter.settlementMng.SelfFight.ToString();
        //根据Profid读表得头像路径
        PlayerConfig _enemyConf = ConfigMng.Instance.GetPlayerConfig(GameCenter.settlementMng.ChalledProf);
        // Same lookup for the challenged player. A missing config only logs ChalledProf, and the
        // level, name and fight values below are still written.
        if (_enemyConf != null)
        {
            //显示被挑战者头像
            if (challedIcon != null)
                challedIcon.spriteName = _enemyConf.res_head_Icon;
        }
        else
        {
            Debug.LogError("角色表中找不到id为：" + GameCenter.settlementMng.ChalledProf + " 的配置");
        }
        //显示被挑战者等级
        if (challedLev != null)
            challedLev.text = "[b]" + GameCenter.settlementMng.ChalledLev.ToString();
        //显示被挑战者名称
        if (challedName != null)
            challedName.text = "[b]" + GameCenter.settlementMng.ChalledName;
        //显示被挑战者战力
        if (challedFight != null)
            challedFight.text = "[b]" + GameCenter.settlementMng.ChalledFight.ToString();
    }
}
