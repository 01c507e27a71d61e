/*
 * Shows the stage of a camp fight, asking the camp manager for fight info when opened and
 * redrawing each time its event fires. Refresh first resets every panel through SetDefault, then
 * switches on FightState 1 to 5 to turn on that stage's panels. Each stage timer counts toward
 * NextStateLeftime past the current realtimeSinceStartup, and on timeout it asks for fight info
 * again, so the window redraws when the stage changes. Public methods open the welfare list, built
 * from the fortress config table, and send the player to the fight scene by flying or by walking.
 */
using UnityEngine;
using System.Collections.Generic;

public  class CountryBaseWnd : SubWnd
{
    public GameObject firstObj;
    public GameObject afterFirstObj;
    public UILabel tripeNum;
    public UILabel unionNum;
    public UITimer firstTimer;

    public GameObject beginingObj;
    public UITimer leftTimer;
    public UISlider slider;
    public UILabel sliderNum;
    public GameObject tripeFight;
    public GameObject unionWinFight;

    public GameObject beforeNextObj;
    public UITimer beforeNextTimer;
    public GameObject beforeFirstObj;
    public GameObject tripeWinFirst;
    public GameObject unionWinFirst;

    public GameObject afterFightObj;
    public GameObject otherTripeWin;
    public GameObject otherUnionWin;

    public GameObject resultObj;
    public GameObject tripeWinResult;
    public GameObject unionWinResult;

    public UIButton fightBtn;
    public UIButton flyBtn;
    public UIButton welfareBtn;
    public UIButton goToSceneBtn;
    public GameObject welfareObj;

    public UIGrid uiFather;

    public GameObject OwnerObj;
    public GameObject tripeOwn;
    public GameObject unionOwn;

    protected CampInfo myInfo;
    /// <summary>
    /// Rows are keyed by fortress table key and reused each time the welfare panel opens, so rows
    /// are created only for keys not seen before.
    /// </summary>
    private Dictionary<int, CountryWelfareItem> allItems = new Dictionary<int, CountryWelfareItem>();

    private void Awake()
    {
     
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Only sends the request; the panels fill in when the reply raises OnGetCountryEvent and
        // Refresh runs.
        GameCenter.campMng.C2S_AskCountryFightInfo();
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
            GameCenter.campMng.OnGetCountryEvent += Refresh;
        }
        else
        {
            GameCenter.campMng.OnGetCountryEvent -= Refresh;
        }
    }

    void Refresh()
    {
        // Resetting first keeps panels from an earlier stage from staying visible. A FightState
        // outside 1 to 5 leaves only the defaults shown.
        SetDefault();
        // ShowWelfCotent reads this cached value, so the welfare panel relies on Refresh having
        // run at least once.
        myInfo = GameCenter.campMng.MyCampInfo;
        switch (myInfo.FightState)
        {
            case 1:
                SetFirst();
                break;
            case 2:
                BeforeFirstFight();
                break;
            case 3:
                BeforeOtherFight();
                break;
            case 4:
                SetFighting();
                break;
            case 5:
                AfterFihgting();
                break;
        }
    }

    void SetFirst()
    {
        firstObj.SetActive(true);
        afterFirstObj.SetActive(false);
        tripeNum.text = "[b]" + myInfo.TripeHonor;
        unionNum.text = "[b]" + myInfo.UnionHonor;
        firstTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
        // The timer gets an end point on the realtimeSinceStartup clock: 3600 seconds left at
        // 120.7 seconds gives 3600 + 120 = 3720.
        firstTimer.StartTimer((myInfo.NextStateLeftime + (int)Time.realtimeSinceStartup));
        // Assigning rather than adding replaces the previous callback on each refresh. The new
        // request leads back to Refresh, which picks the next stage.
        firstTimer.onTimeOut = delegate(GameObject x)
        {
            GameCenter.campMng.C2S_AskCountryFightInfo();
        };
    }

    void BeforeFirstFight()
    {
        beforeFirstObj.SetActive(true);
        beforeNextObj.SetActive(true);
        beforeNextTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
        beforeNextTimer.StartTimer((myInfo.NextStateLeftime + (int)Time.realtimeSinceStartup));
        beforeNextTimer.onTimeOut = delegate(GameObject x)
        {
            GameCenter.campMng.C2S_AskCountryFightInfo();
        };

        // Any DefCamp other than TRIPE shows the union variant.
        if (myInfo.DefCamp == (int)CampType.TRIPE)
        {
            tripeWinFirst.SetActive(true);
            unionWinFirst.SetActive(false);
        }
        else
        {
            tripeWinFirst.SetActive(false);
            unionWinFirst.SetActive(true);
        }
    }

    void BeforeOtherFight()
    {
        afterFightObj.SetActive(true);
        beforeNextObj.SetActive(true);

        // Winners get only the fly button, since SetDefault hid the go-to-scene button; everyone
        // else gets the go-to-scene button.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.Camp == myInfo.FightWinCamp)
        {
            flyBtn.gameObject.SetActive(true);
        }
        else
        {
            goToSceneBtn.gameObject.SetActive(true);
            flyBtn.gameObject.SetActive(false);
        }

        beforeNextTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
        beforeNextTimer.StartTimer((myInfo.NextStateLeftime + (int)Time.realtimeSinceStartup));
        beforeNextTimer.onTimeOut = delegate(GameObject x)
        {
            GameCenter.campMng.C2S_AskCountryFightInfo();
        };

        if (myInfo.DefCamp == (int)CampType.TRIPE)
        {
            otherTripeWin.SetActive(true);
        }
        else
        {
            otherUnionWin.SetActive(true);
        }
    }

    void SetFighting()
    {
        beginingObj.SetActive(true);
        fightBtn.gameObject.SetActive(true);
        leftTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
        leftTimer.StartTimer(myInfo.NextStateLeftime + (int)Time.realtimeSinceStartup);
        leftTimer.onTimeOut = delegate(GameObject x)
        {
            GameCenter.campMng.C2S_AskCountryFightInfo();
        };
        // A zero MaxBossHp would divide by zero, so the bar shows full instead. Otherwise 2500 of
        // 10000 gives 0.25 and "25%"; the int cast truncates, so 33.9 shows as 33%.
        if (myInfo.MaxBossHp != 0)
        {
            slider.value = myInfo.CurBossHp / (float)myInfo.MaxBossHp;
            sliderNum.text = "[b]" + (int)(myInfo.CurBossHp / (float)myInfo.MaxBossHp * 100) + "%";
        }
        else
        {
            slider.value = 1f;
            sliderNum.text = "[b]100%";
        }
        if (myInfo.DefCamp == (int)CampType.TRIPE)
        {
            tripeFight.SetActive(true);
            unionWinFight.SetActive(false);
        }
        else
        {
            tripeFight.SetActive(false);
            unionWinFight.SetActive(true);
        }
    }

    void AfterFihgting()
    {
        resultObj.SetActive(true);

        if (GameCenter.mainPlayerMng.MainPlayerInfo.Camp == myInfo.FightWinCamp)
        {
            flyBtn.gameObject.SetActive(true);
        }
        else
        {
            goToSceneBtn.gameObject.SetActive(true);
            flyBtn.gameObject.SetActive(false);
        } 

        // Any winning camp other than TRIPE shows the union result.
        if (myInfo.FightWinCamp == (int)CampType.TRIPE)
        {
            tripeWinResult.SetActive(true);
        }
        else
        {
            unionWinResult.SetActive(true);
        }
    }

    void SetDefault()
    {
        afterFirstObj.SetActive(true);
        firstObj.SetActive(false);
        beforeFirstObj.SetActive(false);
        afterFightObj.SetActive(false);
        beforeNextObj.SetActive(false);
        otherUnionWin.SetActive(false);
        otherTripeWin.SetActive(false);
        beginingObj.SetActive(false);
        resultObj.SetActive(false);
        unionWinResult.SetActive(false);
        tripeWinResult.SetActive(false);
        goToSceneBtn.gameObject.SetActive(false);
        welfareBtn.gameObject.SetActive(true);
        flyBtn.gameObject.SetActive(false);
        fightBtn.gameObject.SetActive(false);
    }

    void ShowWelfCotent()
    {
        // Every existing row is hidden first, then each table key's row is created or updated and
        // shown. Rows whose keys are no longer in the table stay hidden.
        FDictionary tempDic = ConfigMng.Instance.GetFortressRefTable();
        foreach (CountryWelfareItem item in allItems.Values)
        {
            if (item != null)
            {
                item.gameObject.SetActive(false);
            }
        }
        foreach (int _key in tempDic.Keys)
        {
            FortressRef tempFort = tempDic[_key] as FortressRef;
            if (!allItems.ContainsKey(_key))
            {
                CountryWelfareItem newItem = CountryWelfareItem.CreateNew(uiFather.transform);
                newItem.SetData(tempFort);
                allItems[_key] = newItem;
            }
            else
            {
                allItems[_key].SetData(tempFort);
            }
            allItems[_key].gameObject.SetActive(true);
        }
        // Lays out the grid again after rows were created or shown.
        uiFather.Reposition();

        // The owner panel shows in every stage except 1, marking which camp holds the fortress.
        if (myInfo.FightState != 1)
        {
            OwnerObj.SetActive(true);
            if (myInfo.DefCamp == (int)CampType.TRIPE)
            {
                tripeOwn.SetActive(true);
                unionOwn.SetActive(false);
            }
            else
            {
                tripeOwn.SetActive(false);
                unionOwn.SetActive(true);
            }
        }
        else
        {
            OwnerObj.SetActive(false);
        } 
    }

    public void CheckWelfare()
    {
        welfareObj.SetActive(true);
        ShowWelfCotent();
    }

    public void FlyToScene()
    {
        // Players below level 55 get client message 13 and no request is sent.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.Level < 55)
        {
            GameCenter.messageMng.AddClientMsg(13);
            return;
        }
        // The fly request is sent here only when the check returns false. Otherwise the only path
        // for it is the delegate handed to the check.
        bool isLegal = GameCenter.dartMng.JugeActionIsLegal(delegate() { GameCenter.campMng.C2S_AskToFly(); });
        if (!isLegal)
        {
            GameCenter.campMng.C2S_AskToFly();
        }        
    }

    public void CloseWelfare()
    {
        welfareObj.SetActive(false);
    }

    public void WalkToScene()
    {
        // The int cast of this config entry's val is used as the scene to trace to, with the same
        // check-or-send pattern as FlyToScene.
        ParaConfigRef para = ConfigMng.Instance.GetParaRef(853);
        bool isLegal = GameCenter.dartMng.JugeActionIsLegal(delegate() { PathFindUtility.TraceToScene((int)para.val); GameCenter.curMainPlayer.GoTrace(); });
        if (!isLegal)
        {
            PathFindUtility.TraceToScene((int)para.val);
            GameCenter.curMainPlayer.GoTrace();
        }
    }
}
