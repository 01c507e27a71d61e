/*
 * Shows the skill list, the selected skill's current and next-level values, its upgrade cost and
 * its runes, and lets the player upgrade the skill, unlock or equip runes and pick one of three
 * saved configurations. Picking a skill in skillContainer stores it in
 * GameCenter.skillMng.CurSkillInfo and in curskillinfo, and DescribeRefresh then redraws the
 * description, requirements and rune list. Picking a rune in runeUIContainer decides which action
 * control appears. While the window is open it follows skill-list updates, player level changes
 * and rune events from the managers, and it keeps the chosen configuration index in PlayerPrefs.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class SkillSubWnd : SubWnd
{
    /// <summary>
    /// The array index is the configuration ID held in configID and saved in PlayerPrefs, so slots
    /// 0 to 2 match configurations 0 to 2.
    /// </summary>
    public UIToggle[] SkillConfigTog = new UIToggle[3]; //取得天赋配置的toggle
    public UILabel TheSkillDes;
    public UILabel NextSkillDes;
    public UILabel LvUpNeed;
    public UILabel LvUpCoin;
    public GameObject Max;
    public UIButton UpdateSkill;
    public UIButton SetChoiseBut;
    public UIButton ActivationBut;
    public GameObject GotCurRune;
    public GameObject redPoint;
    public SkillUIContainer skillContainer;
    public RuneUIContainer runeUIContainer;
    /// <summary>
    /// The skill the labels describe; most refresh methods read it, and it is set from the
    /// manager's CurSkillInfo on selection and on skill-list updates.
    /// </summary>
    public SkillInfo curskillinfo;
    
    /// <summary>
    /// Reused buffer rebuilt by RefreshRune: the base rune first, then the non-zero extra runes.
    /// </summary>
    List<int> runelist = new List<int>();
    public ButtonLongPress longPress;

    /// <summary>
    /// Defaults to 0 when PlayerPrefs has no saved value.
    /// </summary>
    protected int configID = 0;
    /// <summary>
    /// Rune whose data RefreshDes shows; 0 means "use the skill's base rune", and
    /// RefreshDes(SkillUI) resets it to 0.
    /// </summary>
    protected int ruinID = 0;

    /// <summary>
    /// Hooks the controls up once. The upgrade button uses onPress rather than onClick because it
    /// must see both press and release to run a long press.
    /// </summary>
    void Awake()
    {
        if (UpdateSkill != null)
        {
            UIEventListener.Get(UpdateSkill.gameObject).onPress = OnClickUpdateBtn;
        }
        if (SetChoiseBut != null) 
        {
            UIEventListener.Get(SetChoiseBut.gameObject).onClick = OnClickChoiseBtn;
        }
        if (ActivationBut != null)
        {
            UIEventListener.Get(ActivationBut.gameObject).onClick = OnClickActiveBtn;
        }
        for(int i = 0; i < SkillConfigTog.Length; i++)
        {
            if (SkillConfigTog[i] != null)
            {
                UIEventListener.Get(SkillConfigTog[i].gameObject).onClick = OnChoiseConfig;
            }
        }
        if (skillContainer != null)
        {
            skillContainer.OnSelectItemEvent = RefreshDes;
        }
        if (runeUIContainer != null)
        {
            runeUIContainer.OnSelectItemRuneEvent = SelectRune;
        }
    }
    protected override void OnOpen() 
    {
        base.OnOpen();
        // The three subscriptions here are removed one for one in OnClose, so the closed window
        // stops redrawing.
        GameCenter.skillMng.OnUpdateSkillList += UpdateOneSkill;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += UpdateLvToSkill;
        GameCenter.skillMng.SelectRuinEvent += RefreshAlongRuin;
        // Runs before RefreshSkill so the saved configuration's toggle is already on when the list
        // is drawn.
        GetRuneConfig();
        RefreshSkill();
    }

    protected override void OnClose()
    {
        base.OnClose();
        GameCenter.skillMng.OnUpdateSkillList -= UpdateOneSkill;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= UpdateLvToSkill;
        GameCenter.skillMng.SelectRuinEvent -= RefreshAlongRuin;
    }

    //升级后主角属性改变
    private void UpdateLvToSkill(ActorBaseTag tag,int value,bool _fromAbility)
    {
        // Only level changes matter here, because RefreshNeed compares the next level's learnLv
        // with the player's level.
        if (tag == ActorBaseTag.Level)
        {
            RefreshSkill();
            RefreshNeed();
        }     
    }
    /// <summary>
    /// Hides all three rune controls, then shows at most one: an unowned rune that can be unlocked
    /// shows the activate button, an unowned locked rune shows nothing, the owned rune the skill
    /// has on shows the GotCurRune marker, and any other owned rune shows the equip button.
    /// </summary>
    void SelectRune(RuneUI _rune)
    {
        if (ActivationBut != null)
        {
            ActivationBut.gameObject.SetActive(false);
        }
        if (GotCurRune != null)
        {
            GotCurRune.SetActive(false);
        }
        if (SetChoiseBut != null)
        {
            SetChoiseBut.gameObject.SetActive(false);
        }
        if (!_rune.CurRuneInfo.HaveGot)
        {
            if (_rune.Canlock)
            {
                if (ActivationBut != null)
                {
                    ActivationBut.gameObject.SetActive(true);
                }
            }
            else
            {
                return;
            }
            
        }
        else if(curskillinfo.SkillCurRune == _rune.CurRuneInfo.ID)
        {
            if (GotCurRune != null)
            {
                GotCurRune.SetActive(true);
            }
        }
        else
        {
            if (SetChoiseBut != null)
            {
                SetChoiseBut.gameObject.SetActive(true);
            }
        }

        
    }

    /// <summary>
    /// After the manager updates the skill list, reads CurSkillInfo back from the manager, applies
    /// configuration configID again and redraws every panel.
    /// </summary>
    private void UpdateOneSkill()
    {
        RefreshSkill();
        curskillinfo = GameCenter.skillMng.CurSkillInfo;
        GameCenter.skillMng.SetSkillConfig(configID);
        DescribeRefresh();
    }
    /// <summary>
    /// 刷新符文申请
    /// </summary>
    void RefreshDes(SkillUI _UI)
    {
        // Stores the selection in the manager as well as locally, and clears ruinID so the new
        // skill is described by its own base rune.
        GameCenter.skillMng.CurSkillInfo = _UI.CurSkillInfo;
        curskillinfo = GameCenter.skillMng.CurSkillInfo;       
        ruinID = 0;
        DescribeRefresh();
    }

    /// <summary>
    /// 符文强化后刷新描述
    /// </summary>
    void RefreshAlongRuin(int _ruinID)
    {
        // Stored and used by RefreshDes in place of the base rune until another rune event
        // replaces it or another skill is selected.
        ruinID = _ruinID;
        // Redraws only the description; the requirements and the rune list stay as they were.
        RefreshDes();
    }

    //技能标签刷新
    void DescribeRefresh()
    {
        // Redraws the description, then the upgrade requirements, then the rune list, all from
        // curskillinfo.
        RefreshDes();
        RefreshNeed();
        RefreshRune();        
    }
    void RefreshDes()
    {
        // With ruinID 0 the skill's base rune is used; with ruinID 12 rune 12 is used instead.
        int tempInt = ruinID > 0 ? ruinID : curskillinfo.SkillBaseRune;
        SkillRuneRef tempRef = ConfigMng.Instance.GetSkillRuneRef(tempInt);
        if (tempRef == null)
        {
            Debug.LogError("找不到ID为" + curskillinfo.SkillBaseRune + "的基础符文");
            return;
        }
        // Level data is keyed by the rune's performanceID together with the skill's current level.
        SkillLvDataRef tempLvRef = ConfigMng.Instance.GetSkillLvDataRef(tempRef.performanceID, curskillinfo.SkillLv);
        if (TheSkillDes != null && tempRef != null)
        {
            StringBuilder tempStr = new StringBuilder("[b]");
            // "[b]" is an NGUI bold tag; powerOne is printed as a percentage, so 1.5 becomes
            // "150%", then a line break and powerTwo.
            tempStr.Append(tempLvRef.powerOne * 100f).Append("%\n").Append(tempLvRef.powerTwo);
            if (TheSkillDes != null)
            {
                TheSkillDes.text = tempStr.ToString();
            }
        }


        if (NextSkillDes != null)
        {
            StringBuilder tempStr = new StringBuilder("[b]");
            // The next-level line is built only below the level limit, from data for SkillLv + 1;
            // at the limit the label is cleared and hidden.
            if (curskillinfo.SkillLv < curskillinfo.SkillLevelLimit)
            {
                SkillLvDataRef nextRef = ConfigMng.Instance.GetSkillLvDataRef(tempRef.performanceID, curskillinfo.SkillLv + 1);
                if (nextRef != null)
                {
                    tempStr.Append(nextRef.powerOne * 100f).Append("%\n").Append(nextRef.powerTwo);
                    if (NextSkillDes != null)
                    {
                        NextSkillDes.text = tempStr.ToString();
                        NextSkillDes.gameObject.SetActive(true);
                    }
                }

            }
            else if (NextSkillDes != null)
            {
                NextSkillDes.text = string.Empty;
                NextSkillDes.gameObject.SetActive(false);
            }
        }
        // Max is shown exactly when the skill level has reached SkillLevelLimit.
        if (Max != null)
        {
            if (curskillinfo.SkillLv < curskillinfo.SkillLevelLimit)
            {
                Max.SetActive(false);
            }
            else
            {
                Max.SetActive(true);
            }
        }

    }
    /// <summary>
    /// Fills the upgrade requirement labels for the next level and does nothing when there is no
    /// LvUpNeed label. At the level limit the upgrade button is hidden and the text cleared.
    /// </summary>
    void RefreshNeed()
    {
        if (LvUpNeed != null)
        {
            if (curskillinfo == null)
            {
                Debug.LogError("curskillinfo = null");
                return;
            }
            if (UpdateSkill != null)
            {
                UpdateSkill.gameObject.SetActive(curskillinfo.SkillLv < curskillinfo.SkillLevelLimit);
            }
            if (curskillinfo.SkillLv < curskillinfo.SkillLevelLimit)
            {
                // Requirements for the next level come from the skill's ID and SkillLv + 1, not
                // from the rune.
                SkillMainLvRef curRef = ConfigMng.Instance.GetSkillMainLvRef(curskillinfo.SkillID, curskillinfo.SkillLv + 1);
                if (curRef == null)
                {
                    Debug.LogError("curRef = null");
                    return;
                }
                // When the player is below the required level, the level number gets the
                // "[FF0000]" colour tag: learnLv 30 with the player at 25 shows it in red, and at
                // 30 or above it shows plain.
                if (curRef.learnLv > GameCenter.mainPlayerMng.MainPlayerInfo.Level)
                {
                    if (LvUpNeed != null)
                    {
                        LvUpNeed.text =
                        ConfigMng.Instance.GetTextReplaceConfigRef(55).textReplace +
                        "[FF0000]" +
                        curRef.learnLv +
                        ConfigMng.Instance.GetTextReplaceConfigRef(56).textReplace;
                    }
                }
                else
                {
                    if (LvUpNeed != null)
                    {
                        LvUpNeed.text = ConfigMng.Instance.GetTextReplaceConfigRef(55).textReplace + curRef.learnLv + ConfigMng.Instance.GetTextReplaceConfigRef(56).textReplace;
                    }
                }
                // The coin label is written only when the cost is positive, otherwise it keeps its
                // previous text.
                if (curRef.learnCoin > 0)
                {
                    if (LvUpCoin != null)
                    {
                        LvUpCoin.text = curRef.learnCoin.ToString();
                    }
                }
                if (curRef.learnSp > 0)
                {
                    if (LvUpNeed != null)
                    {
                        // The skill-point cost is added to the end of the level line that was just
                        // written.
                        LvUpNeed.text = LvUpNeed.text + ConfigMng.Instance.GetTextReplaceConfigRef(57).textReplace + curRef.learnSp + "\n";
                    }
                }
                if (redPoint != null)
                {
                    if (redPoint != null)
                    {
                        // The red dot follows the skill's CanLearn flag.
                        redPoint.SetActive(curskillinfo.CanLearn);
                    }
                }

            }
            else
            {
                if (LvUpNeed != null)
                {
                    LvUpNeed.text = string.Empty;
                }
            }            
        }      

    }
    /// <summary>
    /// Sends the container the base rune and every non-zero extra rune, in that order, with the
    /// skill's owned runes and its equipped rune. Zero entries in SkillProRune are skipped.
    /// </summary>
    void RefreshRune()
    {
        if (runelist != null)
        {
            runelist.Clear();
            if (curskillinfo!=null)
            {
                runelist.Add(curskillinfo.SkillBaseRune);
                for (int i = 0; i < curskillinfo.SkillProRune.Count; i++)
                {
                    if (curskillinfo.SkillProRune[i] != 0)
                    {
                        runelist.Add(curskillinfo.SkillProRune[i]);
                    }
                }
                if(runeUIContainer != null)
                {
                    runeUIContainer.RefreshItems(runelist, curskillinfo.SkillRuneGet, curskillinfo.SkillCurRune);
                }
            }
        }       
    }
    void RefreshSkill()
    {
        if (skillContainer != null)
        {
            // Redraws the whole skill list from the manager's skillDic.
            skillContainer.RefreshItems(GameCenter.skillMng.skillDic);
        }
        
    }

    //设置天赋配置
    void SetRuneConfig()
    {
        // The PlayerPrefs key is the string the skill manager gives through RuneConfigID.
        PlayerPrefs.SetInt(GameCenter.skillMng.RuneConfigID, configID);
    }

    //取得天赋配置
    void GetRuneConfig()
    {
        if (PlayerPrefs.HasKey(GameCenter.skillMng.RuneConfigID))
        {
            configID = PlayerPrefs.GetInt(GameCenter.skillMng.RuneConfigID);
        }
        // Turning this toggle on shows the saved or default configuration as selected.
        SkillConfigTog[configID].value = true;
    }

    /// <summary>
    /// The first toggle that is on, checked from 0 to 2, becomes the configuration. If none is on,
    /// configID stays as it was, yet it is still saved and applied.
    /// </summary>
    private void OnChoiseConfig(GameObject obj)
    {
        if (SkillConfigTog[0].value)
        {
            GameCenter.skillMng.GetSkillConfig(0);
            configID = 0;
        }
        else if (SkillConfigTog[1].value)
        {
            GameCenter.skillMng.GetSkillConfig(1);
            configID = 1;
        }
        else if (SkillConfigTog[2].value)
        {
            GameCenter.skillMng.GetSkillConfig(2);
            configID = 2;
        }
        SetRuneConfig();
        GameCenter.skillMng.SetSkillConfig(configID);

    }

    /// <summary>
    /// On press, gives longPress a callback that asks the server to upgrade the current skill and
    /// starts it; on release, stops it.
    /// </summary>
    private void OnClickUpdateBtn(GameObject obj, bool _state)
    {
        if (curskillinfo != null)
        {
            if (_state)
            {
                if (longPress != null)
                {
                    // The lambda reads the curskillinfo field each time it runs, so it uses
                    // whichever skill is selected at that moment.
                    longPress.OnPressEvent = () =>
                    {
                        GameCenter.skillMng.C2S_SkillUp(curskillinfo.SkillID);
                    };
                    longPress.OnLongPressBtn();
                }
            }
            else
            {
                longPress.StopPress();
            }
        }
    }
    private void OnClickChoiseBtn(GameObject obj)
    {
        if (curskillinfo != null)
        {
            // Asks the server to equip the rune selected in runeUIContainer on the current skill.
            GameCenter.skillMng.C2S_RoneAsk(curskillinfo.SkillID, runeUIContainer.selectRuneUI.CurRuneInfo.ID,(int)BuySkillAction.EquipRune);
        }
    }

    /// <summary>
    /// Free runes are requested at once. Priced runes first show confirmation message 65 with the
    /// price, and on confirm the request goes out only if diamonds plus bound diamonds cover the
    /// price.
    /// </summary>
    private void OnClickActiveBtn(GameObject obj)
    {

        RuneInfo info = runeUIContainer.selectRuneUI.CurRuneInfo;
        if (info == null)
        {
            Debug.LogError("info = null");
            return;
        }

        string[] _str = new string[1];
        if (info.UnlockPrice > 0)
        {
            _str[0] = info.UnlockPrice.ToString();

            // Both balances are read when the button is clicked, not when the player confirms.
            int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
            int bandDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;

            GameCenter.messageMng.AddClientMsg(65, _str, _=>
            {
                // With a price of 100, 60 diamonds and 30 bound diamonds, 90 < 100, so the
                // recharge prompt shows and no request is sent.
                if (diamond + bandDiamond < info.UnlockPrice)
                {
                    GameCenter.messageMng.AddClientMsg(137, _2 =>
                    {
                        // Records the skill upgrade window as the next window, then opens the
                        // recharge page.
                        InventoryUtility.SetNextWndType(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
                        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);

                    }, _3=>
                    {
                    });
                    return;
                }
                GameCenter.skillMng.C2S_RoneAsk(curskillinfo.SkillID, info.ID, (int)BuySkillAction.BuyRune);
            },_2=>
            {

            });
        }
        else
        {
            GameCenter.skillMng.C2S_RoneAsk(curskillinfo.SkillID, info.ID, (int)BuySkillAction.BuyRune);
        }
    }
}
