/*
 * Builds the camp military-rank window. It lists one bar per rank of the player's camp, and shows
 * the selected rank's stats, big picture and reward items. It tracks experience and daily honor,
 * and shows and upgrades the three rank skills. curMilitaryRef holds the rank being viewed and
 * myMilitaryRef holds the player's own rank, capped at half the rank table's size. GetBtnRefresh
 * compares the two to decide which reward, claimed and return-to-own-rank controls appear. Button
 * clicks send requests through GameCenter.campMng, and its prize, honor and skill-level events
 * redraw the window.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;
using System.Text;

public class MilitaryBaseWnd : SubWnd
{
    public UIGrid militaryFather;
    public UILabel propLab;
    public UIGrid rewardFather;
    public UIButton getRewardBtn;
    public GameObject hasGotObj;
    public UISlider slider;
    public UILabel sliderNum;
    public GameObject skillDesObj;
    public UILabel skillNameLab;
    public UILabel skillLvLab;
    public UILabel skillDesLab;
    public UISprite skillIcon;
    public UITexture bigIcon;
    public GameObject hasUnLock;
    public GameObject notUnLock;
    public GameObject fullObj;
    public UIPanel panel;
    public UIScrollView scrollView;
    //调整滚动条与技能界面的差值
    public float panelDiffValue;
    /// <summary>
    /// One entry per skill slot; RefreshSkill fills slot i from entry i of
    /// campMng.militarySkillDataList.
    /// </summary>
    public MilitarySkill[] skillItems = new MilitarySkill[3];
    public UILabel honorLimitLab;
    public UIButton rebackMyMilitary;
    //*************************
    //升级界面所需要的属性
    private MilitaryLevelRef curMilitaryRef;//当前阅览的军衔界面
    private MilitaryLevelRef myMilitaryRef;//当前玩家所达到的军衔
    /// <summary>
    /// Each button stores its array index as the UIEventListener parameter, which OpenDesObj uses
    /// as the skill slot.
    /// </summary>
    public UIButton[] addLevBtn = new UIButton[3];
    public UILabel nextStepMilitaryLabel; //下一级军衔的名称
    public UISprite nextStepSp;           //下一步技能的图片
    public UILabel nextName;              //下一步技能的名称
    public GameObject des1;
    public GameObject des2;
    public GameObject skillBaseGo;//有下一距阶段技能时的UI状态
    public ItemUI consumeItem;     //升级所需道具
    public UILabel consumeName;    //升级所需道具的name
    public UILabel consumeLabel;  //升级所需道具的数量
    public UILabel goldLabel;     //升级所需金币的数量
    public UIButton addlevBtnTrue;
    //*************************
    protected MilitarySkillRef curMilitarySkillRef;//当前已学技能
    protected MilitarySkillRef nextSkill;//下一个等级的技能
    /// <summary>
    /// Skill slot whose upgrade panel is open; the parameterless ShowSkillDes rereads this slot
    /// when a skill level update arrives.
    /// </summary>
    protected int curChooseTog = 0;

    /// <summary>
    /// Rank bars keyed by rank config id, so reopening the window reuses bars instead of creating
    /// new ones.
    /// </summary>
    private Dictionary<int, MilitarySingle> allMilitaryItems = new Dictionary<int, MilitarySingle>();
    /// <summary>
    /// Reward item views keyed by position in the drop list (0, 1, 2…), pooled across rank
    /// selections.
    /// </summary>
    private Dictionary<int, ItemUI> allItems = new Dictionary<int, ItemUI>();

    private void Awake()
    {
        // Requests camp data and the skill list from the server as soon as the window object
        // wakes.
        GameCenter.campMng.C2S_AskCampActivity();
        GameCenter.campMng.C2S_ReqSkillList();

        UIEventListener.Get(getRewardBtn.gameObject).onClick = GetReward;
        if (rebackMyMilitary != null)
        {
            UIEventListener.Get(rebackMyMilitary.gameObject).onClick = RebackMilitary;
        }
        //技能升级按钮
        for (int i = 0; i < addLevBtn.Length; i++)
        {
            if (addLevBtn[i] != null)
            {
                UIEventListener.Get(addLevBtn[i].gameObject).onClick = OpenDesObj;
                UIEventListener.Get(addLevBtn[i].gameObject).parameter = i;
            }
        }

        if (addlevBtnTrue != null)
        {
            UIEventListener.Get(addlevBtnTrue.gameObject).onClick = AddSkillLev;
        }
    }

    /// <summary>
    /// ShowContent runs first and may call RefreshProp before myMilitaryRef is set. RefreshBase
    /// then sets the player's rank and redraws, so the reward buttons end up correct.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        ShowContent();
        RefreshBase();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        // OnSkillLevUpdate redraws both the skill list and the open upgrade panel for slot
        // curChooseTog.
        if (_bind)
        {
            GameCenter.campMng.OnGotPrizeEvent += GetBtnRefresh;
            GameCenter.campMng.OnCampHonorEvent += RefreshSkill;

            GameCenter.campMng.OnSkillLevUpdate += RefreshSkill;
            GameCenter.campMng.OnSkillLevUpdate += ShowSkillDes;

        }
        else
        {
            GameCenter.campMng.OnGotPrizeEvent -= GetBtnRefresh;
            GameCenter.campMng.OnCampHonorEvent -= RefreshSkill;

            GameCenter.campMng.OnSkillLevUpdate -= RefreshSkill;
            GameCenter.campMng.OnSkillLevUpdate -= ShowSkillDes;
        }
    }
    /// <summary>
    /// Removing a handler that is not attached is a no-op for C# events, so this is harmless after
    /// HandEvent(false).
    /// </summary>
    private void OnDisable()
    {
        GameCenter.campMng.OnGotPrizeEvent -= GetBtnRefresh;
        GameCenter.campMng.OnCampHonorEvent -= RefreshSkill;
    }

    /// <summary>
    /// Rebuilds the rank list from every config entry of the player's camp except level 1. SetData
    /// selects the player's current rank and fires RefreshProp for it.
    /// </summary>
    void ShowContent()
    {
        FDictionary milRefTable = ConfigMng.Instance.GetMilitaryRefTable();
        foreach (MilitaryLevelRef militaryLevelRef in milRefTable.Values)
        {
            if (militaryLevelRef.camp != GameCenter.mainPlayerMng.MainPlayerInfo.Camp)
                continue;
            //第一级通常作为占位符。
            if (militaryLevelRef.level == 1)
                continue;
            if (!allMilitaryItems.ContainsKey(militaryLevelRef.id))
            {
                MilitarySingle militarySingle = MilitarySingle.CreateNew(militaryFather.transform);
                militarySingle.SetData(militaryLevelRef.level, RefreshProp);
                allMilitaryItems[militaryLevelRef.id] = militarySingle;
            }
            else
            {
                allMilitaryItems[militaryLevelRef.id].SetData(militaryLevelRef.level, RefreshProp);
            }
            if (militaryFather != null)
            {
                militaryFather.Reposition();
            }
        }
        // Scrolls only after all bars exist and the grid has been repositioned.
        SetPaneloffset();
    }

    /// <summary>
    /// Shows one rank: it lists its stat bonuses, swaps in its picture and sets the lock, progress
    /// and max-rank markers. It then loads its rewards and updates the reward buttons.
    /// </summary>
    private void RefreshProp(MilitaryLevelRef _data)
    {
        curMilitaryRef = _data;
        StringBuilder stringBuilder = new StringBuilder(512);
        for (int i = 0; i < curMilitaryRef.propList.Count; i++)
        {
            string attr = ConfigMng.Instance.GetAttributeTypeName(curMilitaryRef.propList[i].tag);
            int num = curMilitaryRef.propList[i].growsValue;
            // Each property becomes one line of attribute name, "+" and grow value.
            stringBuilder.Append(attr + "+     " + num + "\n");
        }
        propLab.text = "[b]" + stringBuilder.ToString();

        if (curMilitaryRef != null)
        {
            Texture getTexture = exResources.GetResource(ResourceType.TEXTURE, curMilitaryRef.bigpic) as Texture;
            if (getTexture != null)
            {
                bigIcon.mainTexture = getTexture;
                getTexture = null;
            }
        }

        //判断是否是玩家自己等级
        int militaryNum = 0;
        if (GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv >= ConfigMng.Instance.GetMilitaryRefTable().Count / 2)
        {
            militaryNum = ConfigMng.Instance.GetMilitaryRefTable().Count / 2;
        }
        else
        {
            militaryNum = GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv;
        }

        // The viewed rank is the player's own. The progress slider shows unless the player is at
        // the top rank, where fullObj shows instead.
        if (_data.level == militaryNum)
        {
            hasUnLock.SetActive(false);
            notUnLock.SetActive(false);
            if (militaryNum == ConfigMng.Instance.GetMilitaryRefTable().Count / 2)
            {
                slider.gameObject.SetActive(false);
                if (fullObj != null)
                {
                    fullObj.SetActive(true);
                }
            }
            else
            {
                slider.gameObject.SetActive(true);
                if (fullObj != null)
                {
                    fullObj.SetActive(false);
                }
            }
        }
        else
        {
            // Ranks below the player's are marked unlocked and ranks above are marked locked; the
            // slider only belongs to the player's own rank.
            hasUnLock.SetActive(_data.level < militaryNum);
            notUnLock.SetActive(_data.level > militaryNum);
            slider.gameObject.SetActive(false);
            if (fullObj != null)
            {
                fullObj.SetActive(false);
            }
        }

        RefreshReward(curMilitaryRef.rewardId);
        GetBtnRefresh();
    }

    //初始状态
    void RefreshBase()
    {
        int militaryNum = 0;
        if (GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv >= ConfigMng.Instance.GetMilitaryRefTable().Count / 2)
        {
            militaryNum = ConfigMng.Instance.GetMilitaryRefTable().Count / 2;
        }
        else
        {
            militaryNum = GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv;
        }

        myMilitaryRef = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp, militaryNum);
        if (myMilitaryRef != null)
        {
            Texture getTexture = exResources.GetResource(ResourceType.TEXTURE, myMilitaryRef.bigpic) as Texture;
            if (getTexture != null)
            {
                bigIcon.mainTexture = getTexture;
                getTexture = null;
            }

            RefreshReward(myMilitaryRef.rewardId);
            // RefreshProp assigns curMilitaryRef, so afterward both refs are the same object and
            // GetBtnRefresh shows the claim or claimed state.
            RefreshProp(myMilitaryRef);
            GetBtnRefresh();
        }
    }

    /// <summary>
    /// Hides every pooled reward view, then fills and shows one view per drop entry, creating views
    /// only when the pool is too small. Example: 4 pooled views and 2 drops leave views 2 and 3
    /// hidden.
    /// </summary>
    private void RefreshReward(int _rewardID)
    {
        // Keys are always 0..Count-1 because views are added in index order, so indexing by i hits
        // every pooled view.
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }
        List<DropContentRef> dropList = ConfigMng.Instance.GetDropItemListByDropId(_rewardID);
        for (int i = 0; i < dropList.Count; i++)
        {
            EquipmentInfo equipInfo = new EquipmentInfo(dropList[i].rewardItemId, dropList[i].rewardNum, EquipmentBelongTo.PREVIEW);
            if (!allItems.ContainsKey(i))
            {
                ItemUI item = ItemUI.CreatNew(rewardFather.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(equipInfo);
                allItems[i] = item;
                allItems[i].gameObject.SetActive(true);
            }
            else
            {
                allItems[i].FillInfo(equipInfo);
                allItems[i].gameObject.SetActive(true);
            }
        }
        if (rewardFather != null)
        {
            rewardFather.Reposition();
        }
    }

    /// <summary>
    /// Fills each skill slot from the server skill list. For the slot whose skill id equals
    /// campMng.curChooseId, it looks up the next skill (slot number is i + 1) and shows the rank
    /// needed for it. It then updates the experience and honor labels.
    /// </summary>
    private void RefreshSkill()
    {
        for (int i = 0; i < GameCenter.campMng.militarySkillDataList.Count; i++)
        {
            military_skill_info data = GameCenter.campMng.militarySkillDataList[i];
            if (data != null)
            {
                skillItems[i].SetData((int)data.military_skill_id, (int)data.military_skill_lev, ChooseSkill);

                if (data.military_skill_id == GameCenter.campMng.curChooseId)
                {
                        // nextSkill is a field, so if no entry matches curChooseId the value from
                        // an earlier call stays and the fallback below does not run.
                        nextSkill = ConfigMng.Instance.GetNexSkillID(i + 1, (int)data.military_skill_id);
                        if (nextSkill != null)
                        {
                            MilitaryLevelRef nextMilitaryRef = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp, nextSkill.ranklv);
                            SkillMainConfigRef skillref = ConfigMng.Instance.GetSkillMainConfigRef(nextSkill.skill);
                            ShowNextSkillDes(skillref, nextMilitaryRef);
                        }
                        else
                        {
                            ShowNextSkillDes(null, null);
                        }
                }
            }
        }

        if (nextSkill == null)
        {
            ShowNextSkillDes(null, null);
        }

        // The float cast avoids integer division. Example: 30 of 120 experience gives 0.25.
        slider.value = GameCenter.campMng.MyCampInfo.CurMilitaryExp / (float)GameCenter.campMng.MyCampInfo.NeedMilitaryExp;
        sliderNum.text = "[b]" + GameCenter.campMng.MyCampInfo.CurMilitaryExp + "/" + GameCenter.campMng.MyCampInfo.NeedMilitaryExp;

        honorLimitLab.text = "[b]" + GameCenter.campMng.MyCampInfo.CurHonorToday + "/" + GameCenter.campMng.MyCampInfo.MaxHonorToday;
    }

    //选择技能
    void ChooseSkill(SkillMainConfigRef _data)
    {
        GameCenter.messageMng.AddClientMsg(478, (a) =>
        {
            if (_data != null)
            {
                GameCenter.campMng.C2S_ChangeSkill(_data.skillId);
            }
        });
    }

    //显示当前技能升级面板
    void OpenDesObj(GameObject go)
    {
        if (skillDesObj != null)
        {
            skillDesObj.SetActive(true);
        }
        curChooseTog = (int)UIEventListener.Get(go).parameter;
        military_skill_info militarySkillInfo = GameCenter.campMng.militarySkillDataList[curChooseTog];

        if (militarySkillInfo != null)
        {
            ShowSkillDes(militarySkillInfo);
        }
    }
    /// <summary>
    /// Handler for OnSkillLevUpdate: redraws the panel for the slot opened last, using the
    /// refreshed server list.
    /// </summary>
    void ShowSkillDes()
    {
        military_skill_info militarySkillInfo = GameCenter.campMng.militarySkillDataList[curChooseTog];
        ShowSkillDes(militarySkillInfo);
    }

    //显示技能升级面板
    void ShowSkillDes(military_skill_info _data)
    {
        if (_data != null)
        {
            #region 技能升级

            SkillMainConfigRef skillmainRef = ConfigMng.Instance.GetSkillMainConfigRef((int)_data.military_skill_id);
            if (skillmainRef != null)
            {
                if (skillNameLab != null)
                {
                    skillNameLab.text = "[b]" + skillmainRef.skillName;
                }
                if (skillDesLab != null)
                {
                    skillDesLab.text = "[b]" + skillmainRef.skillDes;
                }
                if (skillIcon != null)
                {
                    skillIcon.spriteName = skillmainRef.skillIcon;
                }
            }

            if (skillLvLab != null)
            {
                skillLvLab.text = "[b]LV." + _data.military_skill_lev;
            }

            //所需道具
            curMilitarySkillRef = ConfigMng.Instance.GetMilitarySkillRef((int)_data.military_skill_id, (int)_data.military_skill_lev);
            if (curMilitarySkillRef != null)
            {
                //界面右侧升级按钮
                if (addlevBtnTrue != null)
                {
                    // The upgrade button is hidden when the current level has neither a next skill
                    // nor a next level, i.e. it is the last step.
                    addlevBtnTrue.gameObject.SetActive(!(curMilitarySkillRef.nextskill == 0 && curMilitarySkillRef.nextlv == 0));
                }

                if (consumeItem != null)
                {
                    EquipmentInfo equipInfo = new EquipmentInfo(curMilitarySkillRef.item, curMilitarySkillRef.itemnum, EquipmentBelongTo.PREVIEW);
                    if (equipInfo != null)
                    {
                        consumeItem.FillInfo(equipInfo);
                        if (consumeName != null)
                        {
                            consumeName.text = equipInfo.ItemName;
                        }
                    }
                }

                if (consumeLabel != null)
                {
                    int itemNum = GameCenter.inventoryMng.GetNumberByID(curMilitarySkillRef.item);
                    // Shows owned over required. Example: holding 3 of 5 items shows "3/5".
                    consumeLabel.text = itemNum + "/" + curMilitarySkillRef.itemnum;
                }
                //所需金币
                if (goldLabel != null)
                {
                    goldLabel.text = curMilitarySkillRef.glod.ToString();
                }
            }

            #endregion
        }
    }

    //显示下一级技能
    void ShowNextSkillDes(SkillMainConfigRef _skillRef, MilitaryLevelRef _nextStepMilitaryRef)
    {
        if (_skillRef != null)
        {
            if (nextStepMilitaryLabel != null
                && _nextStepMilitaryRef != null)
            {
                //下一级军衔的名称
                nextStepMilitaryLabel.text = _nextStepMilitaryRef.rankname;
            }

            if (nextStepSp != null)
            {
                //下一步技能的图片
                nextStepSp.spriteName = _skillRef.skillIcon;
            }
            if (nextName != null)
            {
                //下一步技能的名称
                nextName.text = _skillRef.skillName;
            }
            //大于图标
            if (des1 != null)
            {
                des1.GetComponent<UILabel>().text = "军衔达到";
            }
        }
        else
        {
            if (des1 != null)
            {
                des1.GetComponent<UILabel>().text = "已经最高级军衔技能";
            }
        }

        //设置技能界面状态
        if (des2 != null)
        {
            des2.SetActive(_skillRef != null);
        }
        if (skillBaseGo != null)
        {
            //有下一步技能
            skillBaseGo.SetActive(_skillRef != null);
        }

        if (nextStepMilitaryLabel != null)
        {
            nextStepMilitaryLabel.gameObject.SetActive(_skillRef != null);
        }
    }

    //领取按钮可用状态
    void GetBtnRefresh()
    {
        getRewardBtn.gameObject.SetActive(GameCenter.campMng.MyCampInfo.CanGetPrize && curMilitaryRef == myMilitaryRef);
        hasGotObj.gameObject.SetActive(!GameCenter.campMng.MyCampInfo.CanGetPrize && curMilitaryRef == myMilitaryRef);
        if (rebackMyMilitary != null)
        {
            rebackMyMilitary.gameObject.SetActive(!(curMilitaryRef == myMilitaryRef));
        }
    }

    //回到当前军衔界面
    void RebackMilitary(GameObject go)
    {
        // Resets the scroll view when the viewed rank is 7 or more levels above the player's.
        // Example: viewing 12 with own rank 5 gives 7.
        if (curMilitaryRef != null && (curMilitaryRef.level - myMilitaryRef.level) >= 7 && scrollView != null)
        {
            scrollView.ResetPosition();
        }

        if (allMilitaryItems.ContainsKey(myMilitaryRef.id))
        {
            MilitarySingle militarySingle = allMilitaryItems[myMilitaryRef.id];
            if (militarySingle != null)
            {
                // SetData calls RefreshProp immediately only when this level equals the player's
                // uncapped MilitaryLv; otherwise it only rebinds the click handler.
                militarySingle.SetData(myMilitaryRef.level, RefreshProp);
            }
        }
    }

    private void GetReward(GameObject go)
    {
        GameCenter.campMng.C2S_AskGetPrize(CampAction.GETPRIZE);
    }

    /// <summary>
    /// Hides the upgrade panel and clears its name, level and description text.
    /// </summary>
    public void CloseSkillDes()
    {
        skillDesObj.SetActive(false);
        skillNameLab.text = string.Empty;
        skillLvLab.text = string.Empty;
        skillDesLab.text = string.Empty;
    }

    //增加技能等级
    public void AddSkillLev(GameObject go)
    {
        if (curMilitarySkillRef != null)
        {
            int curNum = GameCenter.inventoryMng.GetNumberByID(curMilitarySkillRef.item);
            if (myMilitaryRef.level <= curMilitarySkillRef.ranklv)
            {
                //军衔级不足
                GameCenter.messageMng.AddClientMsg(472);
            }
            else if (curMilitarySkillRef.itemnum > curNum
                || GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount < curMilitarySkillRef.glod)
            {
                //道具不足
                GameCenter.messageMng.AddClientMsg(424);
            }
            else
            {
                GameCenter.campMng.C2S_ReqAddSkillLev(curMilitarySkillRef.skill);
            }
        }
    }
    // <summary>
    //让军衔界面滚到相应的位置
    // </summary>
    public void SetPaneloffset()
    {
        // Uses the uncapped MilitaryLv. Example: level 6 scrolls by -0.20 × 2 = -0.4, and levels
        // up to 4 do not scroll.
        int num = GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv;
        if (num > 3)
        {
            //这样做是为了让弹簧效果差一点，因为弹簧效果会影响动画显示时的效果
            scrollView.momentumAmount = 100;
            scrollView.Scroll(-0.20f * (num - 4));
            scrollView.momentumAmount = 35;
        }
    }
}
