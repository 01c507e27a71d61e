/*
 * Shows one relic from the relic manager and lets the player upgrade, activate, repair or close
 * it. Awake wires the buttons and subscribes Refresh to the manager's upgrade-or-repair event.
 * OnEnable copies the manager's current relic into curInfo and calls Refresh, which redraws every
 * section from that snapshot. The click handlers check costs locally and post a client message for
 * each shortfall. They only send a request to the server when the costs are met, and the window
 * redraws when OnUpOrFixRelicEvent next fires. curInfo is replaced only on enable, and every
 * handler reads it.
 */
using UnityEngine;
using System.Collections.Generic;

public class NRelicUpWnd : GUIBase
{
    public UILabel relicName;
    public UITexture relicTextrue;
    public GameObject relicStoryBtn;
    public GameObject relicStoryParent;
    public UILabel relicStory;

    public UIGrid relicProterty;

    public UILabel relicLv;
    public UISlider relicUpSlider;
    public UILabel relicUpNum;
    public GameObject relicUpBtn;
    public GameObject isRelicLvMax;
    public UILabel relicSkill;

    public GameObject relicAtive;
    public GameObject relicActiveBtn;
    public GameObject relicActivedBtn;

    public GameObject swtichBtn;
    public GameObject swtichBtnRedPoint;
    public UISpriteEx swtichSprite;
    public UILabel swtichLev;

    public GameObject upRelic;
    public GameObject fixRelic;

    public GameObject close;

    public ItemUI fristItem;
    public UILabel fristName;
    public UILabel fristNum;

    public ItemUI secondItem;
    public UILabel secondName;
    public UILabel secondNum;

    public UILabel fixCost;
    public UILabel curPlan;
    public UILabel nextPlan;
    public UILabel curProterty;
    public UILabel nextProterty;
    public GameObject fixBtn;

    public GameObject notFullFix;
    public GameObject fullFix;

    public UILabel fixedRelicName;
    public UILabel fixedRelicInfo;
    public UILabel protertyPer;
    public UILabel thisis;

    public UISortBehavior upEffect;

    /// <summary>
    /// 修复达到上限
    /// </summary>
    public GameObject fixMax;

    /// <summary>
    /// Relic being displayed, taken from GameCenter.relicMng.CurRelicInfo on each enable and read
    /// by Refresh and all click handlers.
    /// </summary>
    RelicInfo curInfo;

    /// <summary>
    /// Property rows keyed by their index in curInfo.PropList. A row is created the first time its
    /// index appears and refilled on later refreshes, so rows are never destroyed.
    /// </summary>
    Dictionary<int, RelicUpPropItem> items = new Dictionary<int, RelicUpPropItem>();

    private void Awake()
    {
        if (relicStoryBtn != null)
        {
            UIEventListener.Get(relicStoryBtn).onClick += OnStory;
        }

        if (relicUpBtn != null)
        {
            UIEventListener.Get(relicUpBtn).onClick += OnUpRelic;
        }

        if (relicAtive != null)
        {
            UIEventListener.Get(relicAtive).onClick += OnActiveRelic;
        }

        if (close != null)
        {
            UIEventListener.Get(close).onClick += OnCloseChosenRelic;
        }

        if (fixBtn != null)
        {
            UIEventListener.Get(fixBtn).onClick += OnFixRelic;
        }

        if (swtichBtnRedPoint != null)
        {
            swtichBtnRedPoint.SetActive(false);
        }

        if (GameCenter.relicMng != null)
        {
            // Subscribed in Awake and removed again in OnDestroy.
            GameCenter.relicMng.OnUpOrFixRelicEvent += Refresh;
        }
    }

    /// <summary>
    /// Re-reads the current relic on every enable, so reopening the window can show a different
    /// relic. Refresh still runs when the manager is missing and then draws whatever curInfo
    /// already held.
    /// </summary>
    void OnEnable()
    {
        if (GameCenter.relicMng != null)
        {
            curInfo = GameCenter.relicMng.CurRelicInfo;
        }

        Refresh();

    }

    void OnDestroy()
    {
        if (GameCenter.relicMng != null)
        {
            GameCenter.relicMng.OnUpOrFixRelicEvent -= Refresh;
        }
    }

    /// <summary>
    /// Redraws all sections from curInfo; runs on enable and on each upgrade-or-repair event.
    /// Nothing happens when curInfo is null, and most widgets are skipped when their reference is
    /// unassigned.
    /// </summary>
    void Refresh()
    {
        if (curInfo != null)
        {
            if (relicName != null)
            {
                relicName.text = curInfo.Name;
            }

            if (relicTextrue != null)
            {
                Texture res = exResources.GetResource(ResourceType.TEXTURE, curInfo.RelicPic) as Texture;
                if (res != null)
                {
                    relicTextrue.mainTexture = res;
                }
            }

            #region  buff属性更新

            if (relicProterty != null)
            {
                // Rows for indices beyond the current PropList length are left untouched, since
                // only indices 0..Count-1 are visited.
                for (int i = 0; i < curInfo.PropList.Count; ++i)
                {
                    if (!items.ContainsKey(i))
                    {
                        RelicUpPropItem item = RelicUpPropItem.CreateRelicProp(curInfo, relicProterty.transform, i);
                        items.Add(i, item);
                    }
                    else
                    {
                        items[i].SetDataOpen(curInfo, i);
                    }
                }

                // Lays the grid out again so newly created rows take their positions.
                relicProterty.Reposition();
            }

            #endregion

            #region 强化

            if (relicLv != null)
            {
                relicLv.text = curInfo.ServerLv.ToString();
            }

            if (relicUpSlider != null && relicUpNum != null)
            {
                // Below max level the label shows held/needed fragments. For example, 7 held of 10
                // needed gives "7/10" and a slider of 0.7. At max level it shows "held/Max" with a
                // full slider.
                if (curInfo.ServerLv < curInfo.MaxLev)
                {
                    relicUpNum.text = "[b]" + curInfo.ServerDebrisNum + "/" + curInfo.UpNeedNum;
                    isRelicLvMax.SetActive(false);
                    relicUpBtn.SetActive(true);
                    // Clamps the slider at 1 when more fragments are held than needed; 12 of 10
                    // would otherwise give 1.2. Equality reaches 1 through the division below.
                    if (curInfo.ServerDebrisNum > curInfo.UpNeedNum)
                    {
                        relicUpSlider.value = 1;
                    }
                    else
                    {
                        // The float cast keeps the fraction: 7/10 yields 0.7 instead of the
                        // integer result 0.
                        relicUpSlider.value = (float)curInfo.ServerDebrisNum / curInfo.UpNeedNum;
                    }
                }
                else
                {
                    relicUpNum.text = "[b]" + curInfo.ServerDebrisNum + "/Max";
                    relicUpSlider.value = 1;
                    // At max level the upgrade button is hidden and the max marker shown; the
                    // lower branch shows them again for a lower relic.
                    isRelicLvMax.SetActive(true);
                    relicUpBtn.SetActive(false);
                }

            }

            if (relicSkill != null)
            {
                // The skill text comes from the level-skill table entry for this relic id and
                // current server level, then from the passive skill that entry names.
                RelicLevelSkillStepRef cur = ConfigMng.Instance.GetRelicLevelSkillRefTable(curInfo.ID, curInfo.ServerLv);
                if(cur != null)
                {
                    PassiveSkillRef passive = ConfigMng.Instance.GetPassiveSkillRef(cur.skillId);
                    relicSkill.text = "[b]" + passive.des;
                }
            }

            #endregion

            #region  激活 取消激活

            if (relicActiveBtn != null && relicActivedBtn != null)
            {
                // Exactly one of the two buttons is visible. The "actived" one shows when the
                // manager's ShowActId equals this relic's id, otherwise the "active" one does.
                // OnActiveRelic relies on this state.
                relicActiveBtn.SetActive(false == (GameCenter.relicMng.ShowActId == curInfo.ID));
                relicActivedBtn.SetActive(GameCenter.relicMng.ShowActId == curInfo.ID);
            }

            #endregion

            #region 修复 升级切换

            if (swtichBtn != null)
            {
                // The upgrade/repair switch opens once ServerLv reaches OpenLv. Below that it is
                // greyed, shows the required level and has its click handler cleared. The handler
                // is assigned with = rather than +=, so repeated refreshes never stack it.
                if (curInfo.ServerLv >= curInfo.OpenLv)
                {
                    swtichBtnRedPoint.SetActive(curInfo.RelicCanFix);
                    swtichSprite.IsGray = UISpriteEx.ColorGray.normal;
                    swtichLev.gameObject.SetActive(false);
                    UIEventListener.Get(swtichBtn).onClick = OnSwitch;
                }
                else
                {
                    swtichBtnRedPoint.SetActive(false);
                    swtichSprite.IsGray = UISpriteEx.ColorGray.Gray;
                    swtichLev.text = curInfo.OpenLv + " ";
                    swtichLev.gameObject.SetActive(true);
                    UIEventListener.Get(swtichBtn).onClick = null;
                }
            }

            #endregion

            #region  升级界面更新

            if (notFullFix != null && fullFix != null)
            {
                // While CurFixLv is below MaxFixLv the cost view is shown; at MaxFixLv the
                // completed-repair view replaces it.
                if (curInfo.CurFixLv < curInfo.MaxFixLv)
                {
                    notFullFix.SetActive(true);
                    fullFix.SetActive(false);

                    if (fristName != null && fristNum != null)
                    {
                        EquipmentInfo first = new EquipmentInfo(curInfo.FixItemID, EquipmentBelongTo.PREVIEW);
                        if (first != null)
                        {
                            if (fristItem != null)
                            {
                                fristItem.FillInfo(first);
                            }
                            fristName.text = first.ItemName;

                            // The [FF0000] colour tag marks a shortfall. With 3 repair items held
                            // of 5 needed, the label reads "3/5" in that colour.
                            if (GameCenter.inventoryMng.GetNumberByType(first.EID) >= curInfo.FixItemNum)
                            {
                                fristNum.text = "[b]" + GameCenter.inventoryMng.GetNumberByType(first.EID) + "/" + curInfo.FixItemNum;
                            }
                            else
                            {
                                fristNum.text = "[b][FF0000]" + GameCenter.inventoryMng.GetNumberByType(first.EID) + "/" + curInfo.FixItemNum;
                            }
                        }

                        EquipmentInfo second = new EquipmentInfo(curInfo.FixChipID, EquipmentBelongTo.PREVIEW);
                        if (second != null)
                        {
                            if (secondItem != null)
                            {
                                secondItem.FillInfo(second);
                            }
                            secondName.text = second.ItemName;

                            // The second cost is compared with the relic's own fragment count, not
                            // the inventory, the same test OnFixRelic uses.
                            if (curInfo.ServerDebrisNum >= curInfo.FixChipNum)
                            {
                                secondNum.text = "[b]" + curInfo.ServerDebrisNum + "/" + curInfo.FixChipNum;
                            }
                            else
                            {
                                secondNum.text = "[b][FF0000]" + curInfo.ServerDebrisNum + "/" + curInfo.FixChipNum;
                            }
                        }




                        if (curInfo.CurFixLv <= 0)
                        {
                            curPlan.text = curInfo.Protrty.ToString() + "%";
                            nextPlan.text = curInfo.NextProtrty.ToString() + "%";

                            curProterty.text = curInfo.Protrty.ToString() + "%";
                            nextProterty.text = curInfo.NextProtrty.ToString().ToString() + "%";
                            fixCost.text = curInfo.GoldNum.ToString();
                        }
                        else
                        {
                            curPlan.text = (curInfo.Protrty).ToString() + "%";
                            nextPlan.text = (curInfo.NextProtrty).ToString() + "%";

                            curProterty.text = (curInfo.Protrty).ToString() + "%";
                            nextProterty.text = (curInfo.NextProtrty).ToString() + "%";
                            fixCost.text = curInfo.GoldNum.ToString();
                        }

                    }
                }
                #endregion
                #region 修复之后的画面
                else
                {
                    notFullFix.gameObject.SetActive(false);
                    fullFix.gameObject.SetActive(true);
                    if (fixMax != null)
                    {
                        fixMax.SetActive(true);
                    }
                    fixedRelicName.text = "[b]" + curInfo.Name + ":完整复原";
                    fixedRelicInfo.text = "[b]" + curInfo.Describe;

                    protertyPer.text = "[b]" + curInfo.CurFixLv + "%";
                }
            }
            #endregion
        }

    }

    /// <summary>
    /// Sets the story text and toggles its panel, so a second click hides it again.
    /// </summary>
    private void OnStory(GameObject gg)
    {
        if (relicStory != null && relicStoryParent != null)
        {
            relicStory.text = curInfo.Description;
            relicStoryParent.SetActive(!relicStoryParent.activeSelf);
        }
    }

    private void OnUpRelic(GameObject gg)
    {
        // With too few fragments, a client message naming the fragment item is posted and no
        // request is sent.
        if (curInfo.ServerDebrisNum < curInfo.UpNeedNum)
        {
            EquipmentRef equip = ConfigMng.Instance.GetEquipmentRef(curInfo.FixChipID);
            if(equip != null)
            {
                GameCenter.messageMng.AddClientMsg(12, equip.name);
            }
        }
        else
        {
            #region 一款特效提示当帅气
            if (upEffect != null)
            {

                // The effect is cloned from the template, sorted within this window's UIPanelEx in
                // front of the thisis label, and parented with worldPositionStays false so it
                // keeps its local layout.
                GameObject ins = GameObject.Instantiate(upEffect.gameObject);
                UISortBehavior tIns = ins.GetComponent<UISortBehavior>();
                tIns.panel = base.GetComponent<UIPanelEx>();
                tIns.widgetInFrontOfMe = thisis;

                ins.transform.SetParent(base.transform, false);
                ins.SetActive(true);

            }

            // Sent whenever fragments suffice, whether or not an effect template is assigned.
            GameCenter.relicMng.C2S_RequestUpRelic(curInfo.ID);
            #endregion
        }
    }

    private void OnActiveRelic(GameObject gg)
    {
        // Chooses from the button Refresh left visible: the "active" button means the relic is not
        // the shown active one, so activation is requested; otherwise deactivation is requested.
        if (relicActiveBtn.activeSelf)
        {

            GameCenter.relicMng.C2S_RequesSkillAct(curInfo.ID);
        }
        else
        {
            GameCenter.relicMng.C2S_RequesDisAct(curInfo.ID);
        }
    }

    /// <summary>
    /// Inverts the upgrade and repair views independently. When they start in opposite states this
    /// swaps which one is shown.
    /// </summary>
    private void OnSwitch(GameObject gg)
    {
        Debug.LogWarning("升级界面：" + upRelic.activeSelf + "-------修复界面:" + fixRelic.activeSelf);

        if (upRelic != null && fixRelic != null)
        {
            if (fixRelic.activeSelf)
            {
                fixRelic.SetActive(false);
            }
            else
            {
                fixRelic.SetActive(true);
            }

            if (upRelic.activeSelf)
            {
                upRelic.SetActive(false);
            }
            else
            {
                upRelic.SetActive(true);
            }
        }

    }
    /// <summary>
    /// Closing goes through the UI manager's release of the RELICUP window rather than deactivating
    /// this object directly.
    /// </summary>
    private void OnCloseChosenRelic(GameObject gg)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.RELICUP);
    }

    /// <summary>
    /// Checks fragments, repair items and gold in turn and posts a message for each shortfall, so
    /// one click can show several. The repair request goes out only when all three are met. The
    /// preview EquipmentInfo is built to obtain the item's EID for the inventory count.
    /// </summary>
    private void OnFixRelic(GameObject gg)
    {
        EquipmentInfo fix_first = new EquipmentInfo(curInfo.FixItemID, EquipmentBelongTo.PREVIEW);
     
        if (curInfo.FixChipNum > curInfo.ServerDebrisNum)
        {
            EquipmentRef equip = ConfigMng.Instance.GetEquipmentRef(curInfo.FixChipID);
            if(equip != null)
            {
                GameCenter.messageMng.AddClientMsg(12, equip.name);
            }
        }

        if (curInfo.FixItemNum > GameCenter.inventoryMng.GetNumberByType(fix_first.EID))
        {
            EquipmentRef equip = ConfigMng.Instance.GetEquipmentRef(curInfo.FixItemID);
            if(equip != null)
            {
                 GameCenter.messageMng.AddClientMsg(12, equip.name);
            }
        }

        if (curInfo.GoldNum > GameCenter.curMainPlayer.actorInfo.GoldCount)
        {
            GameCenter.messageMng.AddClientMsg(12, "金币");
        }

        if (curInfo.FixChipNum <= curInfo.ServerDebrisNum && curInfo.FixItemNum <= GameCenter.inventoryMng.GetNumberByType(fix_first.EID) && curInfo.GoldNum <= GameCenter.curMainPlayer.actorInfo.GoldCount)
        {
            GameCenter.relicMng.C2S_RequireFix(curInfo.ID);
        }
    }
}
