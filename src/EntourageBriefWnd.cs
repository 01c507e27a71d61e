/*
 * Shows one entourage's brief panel: six properties, level and exp bar, star progress and soul
 * stone count, plus two sub-panels, one for feeding exp items and one for converting soul stones.
 * curEntourageInfo is set only through UpdataInfo; until then every refresh step draws nothing.
 * HandEvent hooks Refresh to the entourage's state updates and RefreshStoneNum to the main
 * player's base updates. Button handlers only send requests through GameCenter.entourageMng, and
 * the screen changes when those update events come back. Refresh ends in ShowAddExpContent, which
 * reloads the exp item counts that the long-press handlers check.
 */
using System.Collections.Generic;
using UnityEngine;

public class EntourageBriefWnd : SubWnd {
    public UISlider stoneSlider;
    public UILabel stoneNumLab;
    public UIButton getStoneBtn;
    public UISprite stoneSpr;
    public UILabel stoneNameLab;
    public UIButton advancedBtn;
    public GameObject stoneObj;
    public GameObject starDes;
    public UISlider starSlider;

    public UILabel storyLab;
    public UILabel levelLab;
    public GameObject levObj;
    /// <summary>
    /// Six label pairs. ShowProp fixes the slot order as HPLIMIT, ATK, DEF, CRI, TOUGH, DEFIGNORE.
    /// </summary>
    public UILabel[] propNameLab = new UILabel[6];
    public UILabel[] propValueLab = new UILabel[6];

    public UISlider expSlider;
    public UILabel sliderNum;

    public GameObject stoneChange;
    public UILabel stoneChangeNameLab;
    public UILabel changeToItemName;
    public UILabel changeCostNum;
    public UIButton canChangeBtn;
    public UIGrid stoneChangeFather;

    public UIButton addExpBtn;
    public GameObject addExpEffect;
    public GameObject addExpObj;
    public UILabel expNameLab;
    public UILabel expLevelLab;
    public UISprite expHeadIcon;
    public UISliderChange addExpSlider;
    public UILabel expSliderNum;
    /// <summary>
    /// These four three-slot arrays run in parallel. Index 0 belongs to item 5015, index 1 to 5016
    /// and index 2 to 5017, matching the eqOne/Two/Three fields and the UseItemOne/Two/Three
    /// handlers.
    /// </summary>
    public ItemUI[] addExpItems = new ItemUI[3];
    public UILabel[] itemAddExp = new UILabel[3];
    public GameObject[] addExpBtns = new GameObject[3];
    public ButtonLongPress[] longPresses = new ButtonLongPress[3];

    public GameObject effect;

    /// <summary>
    /// Preview items rebuilt on every ShowAddExpContent. The long-press callbacks read their EID
    /// when they fire, not when the press starts.
    /// </summary>
    protected EquipmentInfo addExpEqOne;
    protected EquipmentInfo addExpEqTwo;
    protected EquipmentInfo addExpEqThree;

    /// <summary>
    /// Bag counts read in ShowAddExpContent. The UseItem handlers refuse a press when the matching
    /// count is 0 or less, so the check is only as fresh as the last ShowAddExpContent.
    /// </summary>
    protected int eqOneNum;
    protected int eqTwoNum;
    protected int eqThreeNum;
    /// <summary>
    /// Level last seen by ShowAddExpContent, which plays the level-up effect whenever the current
    /// level differs. UpdataInfo, OnOpen and OpenAddExpWnd resync it so that opening does not set
    /// the effect off.
    /// </summary>
    protected int oldLevel;
   
    protected EntourageInfo curEntourageInfo; //初始化传入的
    /// <summary>
    /// Number of soul items counted by OpenChangeWnd. SureChange reuses it for the gold check, so
    /// it reflects the bag as it was when the change panel was opened.
    /// </summary>
    protected int changeNum;
    //先在这里面设一个存东西表
    protected Dictionary<int, ItemUI> allItems = new Dictionary<int, ItemUI>();
    #region 生命周期
    /// <summary>
    /// Wires the buttons once. The three exp buttons use onPress instead of onClick, so both
    /// press-down and release reach the handlers, which start and stop the long press. The change
    /// panel starts hidden.
    /// </summary>
    protected void Awake() {
        if (getStoneBtn != null) {
            UIEventListener.Get(getStoneBtn.gameObject).onClick = OpenGetStoneWnd;
        }
        if (advancedBtn != null) {
            UIEventListener.Get(advancedBtn.gameObject).onClick = AskForAdvanced;
        }
        if (canChangeBtn != null) {
            UIEventListener.Get(canChangeBtn.gameObject).onClick = OpenChangeWnd;
        }
        if (addExpBtn != null) {
            UIEventListener.Get(addExpBtn.gameObject).onClick = OpenAddExpWnd;
        }

        if (stoneChange != null) {
            stoneChange.SetActive(false);
        }
        if (addExpBtns[0] != null) {
            UIEventListener.Get(addExpBtns[0].gameObject).onPress = UseItemOne;
        }
        if (addExpBtns[1] != null) {
            UIEventListener.Get(addExpBtns[1].gameObject).onPress = UseItemTwo;
        }
        if (addExpBtns[2] != null) {
            UIEventListener.Get(addExpBtns[2].gameObject).onPress = UseItemThree;
        }
    }

    /// <summary>
    /// Hides the exp panel and resyncs oldLevel before Refresh, so a level gained while the window
    /// was closed plays no effect on open.
    /// </summary>
    protected override void OnOpen() {
        base.OnOpen();
        if (addExpObj!=null) {
            addExpObj.SetActive(false);
        }
        if (curEntourageInfo != null) {
            oldLevel = curEntourageInfo.CurLevel;
        }
        Refresh();
    }

    protected override void OnClose() {
        base.OnClose();
    }

    /// <summary>
    /// The entourage subscription is made only if curEntourageInfo is already set when binding.
    /// Unbinding detaches from whatever curEntourageInfo holds at that moment, so the pair only
    /// matches if it is not replaced in between. The player subscription does not depend on it.
    /// </summary>
    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        if (_bind) {
            if (curEntourageInfo != null) {
                curEntourageInfo.OnStateUpdata += Refresh;
            }
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshStoneNum;
        } else {
            if (curEntourageInfo != null) {
                curEntourageInfo.OnStateUpdata -= Refresh;
            }
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshStoneNum;
        }
    }

    /// <summary>
    /// Detaches only the entourage state handler. The player base-update handler stays hooked until
    /// HandEvent(false).
    /// </summary>
    public void CancelEvent() {
        if (curEntourageInfo != null) {
            curEntourageInfo.OnStateUpdata -= Refresh;
        }
    }
    #endregion

    /// <summary>
    /// Stores the entourage and syncs oldLevel without redrawing; the display catches up on the
    /// next OnOpen or state update. A null argument logs an error and keeps the previous entourage.
    /// </summary>
    public void UpdataInfo(EntourageInfo _info) {
        if (_info != null) {
            curEntourageInfo = _info;
            oldLevel = _info.CurLevel;

        } else {
            Debug.LogError("EntourageBriefWnd:  _info 为空");
        }
    }

    protected void OnDisable() {
    }


    #region 刷新
    /// <summary>
    /// ShowProp runs first and has its own null guard, so the properties are skipped like the rest
    /// when no entourage is set.
    /// </summary>
    protected void Refresh() {
        ShowProp();
        if (curEntourageInfo != null) {
            if (addExpEffect != null) {
                TweenScale ts = addExpEffect.GetComponent<TweenScale>();
                if (ts!=null) {
                    // The pulse on the add-exp button runs only while entourageMng reports an exp
                    // item to use.
                    ts.enabled = GameCenter.entourageMng.HasAddExpItem();
                }
            }

            // Both conditions must hold: an inactive entourage gets no change button even with
            // soul stones.
            if (canChangeBtn != null) {
                //这里判断此侍从是否拥有魂石
                canChangeBtn.gameObject.SetActive(curEntourageInfo.CurSoulNum != 0 && curEntourageInfo.IsActive);
            }
            if (advancedBtn != null) {
                // This is only the baseline. For an active entourage the star check below
                // overrides it; for an inactive one the button stays hidden.
                advancedBtn.gameObject.SetActive(curEntourageInfo.IsActive);//是否已激活
            }
            //运营描述
            if (storyLab != null) {
                storyLab.text = "[b]" + curEntourageInfo.EntourageDes;
            }
            //判断是否已激活
            if (levObj != null) {
                levObj.SetActive(curEntourageInfo.IsActive);
            }
            if (levelLab != null) {
                levelLab.text = "[b]" + curEntourageInfo.CurLevel.ToString();
            }
            //启封状态修改经验条以及判断是否可以升星
            if (curEntourageInfo.IsActive) {
                if (expSlider != null) {
                    expSlider.gameObject.SetActive(true);
                    // Example: CurExp 150 and NextLvExp 600 give 0.25.
                    expSlider.value = curEntourageInfo.CurExp / (float)curEntourageInfo.NextLvExp;
                }
                if (sliderNum != null) {
                    sliderNum.text = "[b]" + curEntourageInfo.CurExp + "/" + curEntourageInfo.NextLvExp;
                }

                //升星按钮显示
                if (!curEntourageInfo.CanUpStar && curEntourageInfo.MaxStar <= curEntourageInfo.CurStarNum) {
                    // Reached only when CanUpStar is false and CurStarNum has reached MaxStar. The
                    // star button is swapped for starDes; in every other active case the button
                    // shows and starDes hides.
                    if (advancedBtn != null) {
                        advancedBtn.gameObject.SetActive(false);
                    }
                    if (starDes != null) {
                        starDes.SetActive(true);
                    }
                } else {
                    if (advancedBtn != null) {
                        advancedBtn.gameObject.SetActive(true);
                    }
                    if (starDes != null) {
                        starDes.SetActive(false);
                    }
                }
            } else {
                // For an inactive entourage the exp bar and starDes are hidden, and advancedBtn
                // stays hidden from the step above.
                if (expSlider != null) {
                    expSlider.gameObject.SetActive(false);
                }
                if (starDes != null) {
                    starDes.SetActive(false);
                }
            }

            //魂石
            EquipmentInfo ei = new EquipmentInfo(curEntourageInfo.NeedSoulId, EquipmentBelongTo.PREVIEW);
            if (ei == null) {
                Debug.LogError("找不到id为：" + curEntourageInfo.NeedSoulId + "的物品配置，策划：王明");
            } else {
                if (stoneSpr != null) {
                    // Icon and name come from a preview item built from NeedSoulId, the stone this
                    // entourage needs for stars.
                    stoneSpr.spriteName = ei.IconName;
                    stoneSpr.gameObject.SetActive(true);
                }
                if (stoneNameLab != null) {
                    stoneNameLab.text = "[b]" + ei.ItemName;
                }
            }
            if (stoneNumLab != null) {
                // Shows owned against needed, for example 30/100.
                stoneNumLab.text = "[b]" + curEntourageInfo.CurSoulNum.ToString() + "/" + curEntourageInfo.StarUpNeedSoulNum.ToString();

            }
            if (stoneSlider != null) {
                stoneSlider.gameObject.SetActive(true);
                // Same ratio as the label: 30 of 100 gives 0.3. RefreshStoneNum repeats this
                // calculation.
                stoneSlider.value = curEntourageInfo.CurSoulNum / (float)curEntourageInfo.StarUpNeedSoulNum;
            }
            //星级
            if (starSlider != null) {
                // Fraction of six stars: 3 stars give 0.5.
                starSlider.value = curEntourageInfo.CurStarNum / 6.0f;
            }
            // Runs on every refresh, so an open exp panel follows server updates and plays the
            // level-up effect when the level changes.
            ShowAddExpContent();
        }
    }

    //属性显示
    protected void ShowProp() {
        // Each row reads the value from PropList by its tag and is written only when both of its
        // labels are assigned.
        if (curEntourageInfo == null) {
            return;
        }
        if (propNameLab[0] != null && propValueLab[0] != null) {
            propNameLab[0].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(ActorPropertyTag.HPLIMIT);
            propValueLab[0].text = "[b]" + curEntourageInfo.PropList[ActorPropertyTag.HPLIMIT];
        }
        if (propNameLab[1] != null && propValueLab[1] != null) {
            propNameLab[1].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(ActorPropertyTag.ATK);
            propValueLab[1].text = "[b]" + curEntourageInfo.PropList[ActorPropertyTag.ATK];
        }
        if (propNameLab[2] != null && propValueLab[2] != null) {
            propNameLab[2].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(ActorPropertyTag.DEF);
            propValueLab[2].text = "[b]" + curEntourageInfo.PropList[ActorPropertyTag.DEF];
        }
        if (propNameLab[3] != null && propValueLab[3] != null) {
            propNameLab[3].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(ActorPropertyTag.CRI);
            propValueLab[3].text = "[b]" + curEntourageInfo.PropList[ActorPropertyTag.CRI];
        }
        if (propNameLab[4] != null && propValueLab[4] != null) {
            propNameLab[4].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(ActorPropertyTag.TOUGH);
            propValueLab[4].text = "[b]" + curEntourageInfo.PropList[ActorPropertyTag.TOUGH];
        }
        if (propNameLab[5] != null && propValueLab[5] != null) {
            propNameLab[5].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(ActorPropertyTag.DEFIGNORE);
            propValueLab[5].text = "[b]" + curEntourageInfo.PropList[ActorPropertyTag.DEFIGNORE];
        }
    }
    #endregion

    /// <summary>
    /// Only logs; no window is opened.
    /// </summary>
    protected void OpenGetStoneWnd(GameObject go) {
        Debug.Log("-=打开获取魂石界面-=-");
    }


    #region 经验界面相关

    /// <summary>
    /// Opens only below MaxLevel; otherwise it shows client message 375. oldLevel is resynced first
    /// so that opening the panel plays no effect.
    /// </summary>
    protected void OpenAddExpWnd(GameObject go) {
        if (curEntourageInfo!=null) {
            if (curEntourageInfo.CurLevel < curEntourageInfo.MaxLevel) {
                oldLevel = curEntourageInfo.CurLevel;
                ShowAddExpContent();
                if (expHeadIcon != null) {
                    expHeadIcon.spriteName = curEntourageInfo.HeadIcon;
                }
                if (expNameLab != null) {
                    expNameLab.text = "[b]"+curEntourageInfo.Name;
                }
                if (addExpObj!=null) {
                    addExpObj.SetActive(true);
                }
            } else {
                GameCenter.messageMng.AddClientMsg(375);
            }
        }
    }

    /// <summary>
    /// Counts come from inventory by type for 5015–5017, and each preview item is built with its
    /// count so the ItemUI can show it.
    /// </summary>
    protected void ShowAddExpContent() {
        if (curEntourageInfo!=null) {
            eqOneNum = GameCenter.inventoryMng.GetNumberByType(5015);
            eqTwoNum = GameCenter.inventoryMng.GetNumberByType(5016);
            eqThreeNum = GameCenter.inventoryMng.GetNumberByType(5017);
            addExpEqOne = new EquipmentInfo(5015, eqOneNum, EquipmentBelongTo.PREVIEW);
            addExpEqTwo = new EquipmentInfo(5016, eqTwoNum, EquipmentBelongTo.PREVIEW);
            addExpEqThree = new EquipmentInfo(5017, eqThreeNum, EquipmentBelongTo.PREVIEW);

            if (addExpBtns[0]!=null) {
                // A button is hidden while its item count is zero.
                addExpBtns[0].SetActive(eqOneNum != 0);
            }
            if (addExpBtns[1] != null) {
                addExpBtns[1].SetActive(eqTwoNum != 0);
            }
            if (addExpBtns[2] != null) {
                addExpBtns[2].SetActive(eqThreeNum != 0);
            }

            // One effect per change however many levels were gained. Example: oldLevel 5 and
            // CurLevel 7 play one effect, then oldLevel becomes 7.
            if (oldLevel != curEntourageInfo.CurLevel) {
                PlayEffect(effect);
                oldLevel = curEntourageInfo.CurLevel;
            }

            if (expLevelLab!=null) {
                expLevelLab.text = "[b]LV." + curEntourageInfo.CurLevel;
            }

            if (addExpSlider!=null) {
                // A zero NextLvExp puts the slider at 0 instead of dividing. The number label
                // below is then left as it was.
                if (curEntourageInfo.NextLvExp != 0) {
                    addExpSlider.MoveTime = 0.5f;
                    addExpSlider.SetSliderValue(curEntourageInfo.CurExp / (float)curEntourageInfo.NextLvExp, false);

                } else {
                    addExpSlider.MoveTime = 0.5f;
                    addExpSlider.SetSliderValue(0, false);
                }
            }

            if (expSliderNum!=null&&curEntourageInfo.NextLvExp!=0) {
                expSliderNum.text = "[b]" + curEntourageInfo.CurExp + "/" + curEntourageInfo.NextLvExp;
            }


            if (addExpItems[0]!=null) {
                if (addExpEqOne == null) {
                    Debug.LogError("找不到配置id为5015的物品，策划：李华");
                } else {
                    addExpItems[0].FillInfo(addExpEqOne);
                    addExpItems[0].ShowName();
                    if (itemAddExp[0]!=null) {
                        // Shows each item's ActionArg in the label beside it.
                        itemAddExp[0].text = "[b]" + addExpEqOne.ActionArg;
                    }
                }
            }
            if (addExpItems[1] != null) {
                if (addExpEqTwo == null) {
                    Debug.LogError("找不到配置id为5016的物品，策划：李华");
                } else {
                    addExpItems[1].FillInfo(addExpEqTwo);
                    addExpItems[1].ShowName();
                    if (itemAddExp[1] != null) {
                        itemAddExp[1].text = "[b]" + addExpEqTwo.ActionArg;
                    }
                }
            }
            if (addExpItems[2] != null) {
                if (addExpEqThree == null) {
                    Debug.LogError("找不到配置id为5017的物品，策划：李华");
                } else {
                    addExpItems[2].FillInfo(addExpEqThree);
                    addExpItems[2].ShowName();
                    if (itemAddExp[2] != null) {
                        itemAddExp[2].text = "[b]" + addExpEqThree.ActionArg;
                    }
                }
            }
        }
    }

    public void CloseAddExpWnd() {
        if (addExpObj!=null) {
            addExpObj.SetActive(false);
        }
    }

    /// <summary>
    /// On press-down a zero or negative count shows client message 12 for item 5015 and stops.
    /// Otherwise the long-press callback is installed and started; release stops it. The callback
    /// checks the level each time it fires, so repeated sends stop at MaxLevel with message 375.
    /// The count is not checked again while the button is held.
    /// </summary>
    protected void UseItemOne(GameObject go, bool _state) {
        if (curEntourageInfo!=null) {
            if (_state) {
                if (eqOneNum <=0) {
                    GameCenter.messageMng.AddClientMsg(12, 5015, true);
                    return ;
                }
                if (longPresses[0]!=null) {
                    longPresses[0].OnPressEvent = ()=>{
                        if (curEntourageInfo.CurLevel < curEntourageInfo.MaxLevel) {
                            GameCenter.entourageMng.C2S_EntourageAddExp(addExpEqOne.EID, curEntourageInfo.ConfigID);
                        } else {
                            GameCenter.messageMng.AddClientMsg(375);
                        }
                    };
                    longPresses[0].OnLongPressBtn();
                }
            } else {
                longPresses[0].StopPress();
            }         
        }
    }
    /// <summary>
    /// Same flow as UseItemOne, using slot 1 and item 5016.
    /// </summary>
    protected void UseItemTwo(GameObject go, bool _state) {
        if (curEntourageInfo != null) {
            if (_state) {
                if (eqTwoNum <= 0) {
                    GameCenter.messageMng.AddClientMsg(12, 5016, true);
                    return;
                }
                if (longPresses[1] != null) {
                    longPresses[1].OnPressEvent = ()=>{
                        if (curEntourageInfo.CurLevel < curEntourageInfo.MaxLevel) {
                            GameCenter.entourageMng.C2S_EntourageAddExp(addExpEqTwo.EID, curEntourageInfo.ConfigID);

                        } else {
                            GameCenter.messageMng.AddClientMsg(375);
                        }
                    };
                    longPresses[1].OnLongPressBtn();
                }
            } else {
                longPresses[1].StopPress();
            }
        }
    }
    /// <summary>
    /// Same flow as UseItemOne, using slot 2 and item 5017.
    /// </summary>
    protected void UseItemThree(GameObject go, bool _state) {
        if (curEntourageInfo!=null) {
            if (_state) {
                if (eqThreeNum <= 0) {
                    GameCenter.messageMng.AddClientMsg(12, 5017, true);
                    return;
                }
                if (longPresses[2]!=null) {
                    longPresses[2].OnPressEvent = ()=>{
                        if (curEntourageInfo.CurLevel < curEntourageInfo.MaxLevel) {
                            GameCenter.entourageMng.C2S_EntourageAddExp(addExpEqThree.EID, curEntourageInfo.ConfigID);

                        } else {
                            GameCenter.messageMng.AddClientMsg(375);
                        }
                    };
                    longPresses[2].OnLongPressBtn();
                }
            } else {
                longPresses[2].StopPress();
            }
        }
    }
    /// <summary>
    /// Clones the template under the same parent with the same local position and scale, then
    /// activates the clone. The template is left as it was, so it can be cloned again.
    /// </summary>
    protected void PlayEffect(GameObject eff) {
        GameObject go = GameObject.Instantiate(eff);
        go.transform.parent = eff.transform.parent;
        go.transform.localPosition = eff.transform.localPosition;
        go.transform.localScale = eff.transform.localScale;
        go.SetActive(true);
    }
    #endregion

    #region 升级
    /// <summary>
    /// Only sends the star-up request; the panel is redrawn when the entourage's state update calls
    /// Refresh.
    /// </summary>
    protected void AskForAdvanced(GameObject go) {
        if (curEntourageInfo != null) {
            GameCenter.entourageMng.C2S_Entourage(curEntourageInfo.ConfigID, EntourageActionType.ASKUPGRADE);
        }
    }
    #endregion

    #region 魂石转换
    /// <summary>
    /// The panel is shown even when no entourage is set. The source item is built from itemId, not
    /// NeedSoulId, and the target from item config 15. allItems caches the two ItemUI under keys 0
    /// and 1, so reopening refills them instead of creating duplicates under stoneChangeFather.
    /// </summary>
    protected void OpenChangeWnd(GameObject go) {

        if (stoneChange!=null) {
            stoneChange.SetActive(true);
        }

        if (curEntourageInfo!=null) {

            EquipmentInfo soulInfo = new EquipmentInfo(curEntourageInfo.itemId, EquipmentBelongTo.PREVIEW);
            if (soulInfo==null) {
                Debug.LogError("找不到id为：" + curEntourageInfo.itemId + "的物品配置，物品表，策划：王明");
            } 
            EquipmentInfo crystalInfo = new EquipmentInfo(15, EquipmentBelongTo.PREVIEW);
            if (crystalInfo == null) {
                Debug.LogError("找不到id为：15 的物品配置，物品表，策划：王明");
            }

            if (stoneChangeFather!=null) {

                if (!allItems.ContainsKey(0)) {
                    ItemUI item = ItemUI.CreatNew(stoneChangeFather.transform, Vector3.zero, Vector3.one, true);
                    item.FillInfo(soulInfo);
                    allItems[0] =item;
                } else {
                    allItems[0].FillInfo(soulInfo);
                }
                if (!allItems.ContainsKey(1)) {
                    ItemUI item = ItemUI.CreatNew(stoneChangeFather.transform, Vector3.zero, Vector3.one, true);
                    item.FillInfo(crystalInfo);
                    allItems[1] = item;
                } else {
                    allItems[1].FillInfo(crystalInfo);
                }

            }        

            // Example: 4 stones of quality 3 show as 12 of the target item and a cost of 4000,
            // which is changeNum times 1000.
            changeNum = GameCenter.inventoryMng.GetNumberByID(soulInfo.EID);
            if (stoneChangeNameLab!=null) {
                stoneChangeNameLab.text = "[b]" + soulInfo.ItemName + "x" + changeNum;
            }
            if (changeToItemName!=null) {
                changeToItemName.text = "[b]" + crystalInfo.ItemName + "x" + (changeNum * soulInfo.Quality);
            }
            if (changeCostNum!=null) {
                changeCostNum.text = "[b]" + (changeNum * 1000);
            }
        }
     
    }
    /// <summary>
    /// Base tags below 9001 are ignored. Other tags update only the stone label, the slider and the
    /// change button, without a full Refresh.
    /// </summary>
    protected void RefreshStoneNum(ActorBaseTag _tag, int _value, bool _state) {
        if ((int)_tag<9001) {
            return;
        }
        if (curEntourageInfo!=null) {
            if (stoneNumLab!=null) {
                stoneNumLab.text = "[b]" + curEntourageInfo.CurSoulNum.ToString() + "/" + curEntourageInfo.StarUpNeedSoulNum.ToString();
            }
            if (stoneSlider!=null) {
                stoneSlider.value = curEntourageInfo.CurSoulNum / (float)curEntourageInfo.StarUpNeedSoulNum;
            }

            if (canChangeBtn!=null) {
                canChangeBtn.gameObject.SetActive(curEntourageInfo.CurSoulNum != 0 && curEntourageInfo.IsActive);
            }        
        }
    }

    /// <summary>
    /// Checks run in order: gold against changeNum times 1000, then a full bag, then the request is
    /// sent and the panel closes. Either failure shows a message and leaves the panel open.
    /// </summary>
    public void SureChange() {
        if (changeNum * 1000 > GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount) {
            GameCenter.messageMng.AddClientMsg(12, 205, false);
            return ;
        }
        if (GameCenter.inventoryMng.IsBagFull) {
            GameCenter.messageMng.AddClientMsg(18);
            return ;
        }
        if (curEntourageInfo!=null) {
            GameCenter.entourageMng.C2S_ChangeStone(curEntourageInfo.ConfigID);
        }
        if (stoneChange!=null) {
            stoneChange.SetActive(false);
        }
    }

    /// <summary>
    /// Only hides the panel; changeNum and the cached items stay until the next OpenChangeWnd.
    /// </summary>
    public void CancelChange() {
        if (stoneChange!=null) {
            stoneChange.SetActive(false);
        }
    }
    #endregion

}
