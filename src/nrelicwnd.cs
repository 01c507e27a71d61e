/*
 * Drives the relic window: a row of relic slots, a panel of summed character stats, a sword panel
 * with its upgrade cost, and a popup for claiming a relic. Refresh reads every relic from the
 * relic manager, restyles each slot and rebinds its click handler by owned state, then rebuilds
 * both stat panels. Manager events and button clicks are bound in OnEnable and unbound in
 * OnDisable, and OnOpen runs the first Refresh. Slot clicks store the chosen relic in curInfo,
 * which the claim buttons send to the server; the sword upgrade reads curSword, which only
 * RefreshSwordProterty sets.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XLua;

public class NRelicWnd : GUIBase
{
    /// <summary>
    /// Slot i shows the relic stored under dictionary key i + 1, so the list order must match keys
    /// 1..Count.
    /// </summary>
    public List<NRelic> relics = new List<NRelic>();
    public GameObject relicProtertyBtn;
    public GameObject relicAttach;
    public UILabel relicAllValue;
    public UIExGrid relicAllProterty;
    public GameObject closeRelic;
    public UILabel allCount;
    public UILabel activeEffect;
 
    #region 剑

    public UILabel swordLev;
    public UILabel swordValue;
    public GameObject protertyBtn;
    public GameObject swordAttach;
    public UILabel swordAttachProterty;
    public UILabel swordAttachProtertyName;
    public UIGrid relicToSwordProterty;
    public GameObject closeSword;
    public ItemUI upSword;
    public UILabel upSwordItemName;
    public UILabel upSwordItemNum;
    public UILabel costNum;
    public GameObject upBtn;
    public GameObject upBtnRedPoint;

    #endregion

    #region 激活遗物

    public GameObject effect;
    public UITexture effectTexture;
    public GameObject getNewRelic;
    public UILabel newRelicName;
    public UILabel newRelicProterty;
    public GameObject sureBtn;
    public GameObject activeBtn;
    public UISortBehavior upSwordEffect;
    public UISprite thisis;
	public Transform effectParent;

    #endregion

    /// <summary>
    /// Relic picked by the last slot click; the confirm and activate buttons send this one.
    /// </summary>
    protected RelicInfo curInfo;

    /// <summary>
    /// Cached relic manager, refreshed from GameCenter at the start of each Refresh.
    /// </summary>
    protected RelicMng info;
    #region 人物遗物属性
    protected int allGs;
    /// <summary>
    /// One display row per property tag, created the first time a tag appears and updated in place
    /// afterwards; rows are never removed here.
    /// </summary>
    protected Dictionary<ActorPropertyTag, RelicWndPropItem> protertyValue = new Dictionary<ActorPropertyTag, RelicWndPropItem>();
    /// <summary>
    /// Per-tag stat totals over all owned relics, rebuilt from empty on each RefreshRelicProterty.
    /// </summary>
    protected Dictionary<ActorPropertyTag, int> temp = new Dictionary<ActorPropertyTag, int>();

    #endregion

    #region 战剑属性
    protected int swordGs;
    /// <summary>
    /// Sword-panel rows keyed by the relic dictionary key, so each relic gets exactly one row
    /// across refreshes.
    /// </summary>
    protected Dictionary<int, NSwordPropItem> swordPorp = new Dictionary<int, NSwordPropItem>();
    protected Dictionary<ActorPropertyTag, int> swordPropValue = new Dictionary<ActorPropertyTag, int>();
    /// <summary>
    /// Reused builder for the two multi-line sword label columns; it is emptied before each use.
    /// </summary>
    protected StringBuilder str = new StringBuilder();
    /// <summary>
    /// Set only by RefreshSwordProterty; UpSword does nothing while it is null.
    /// </summary>
    protected SwordInfo curSword;

    #endregion


    private void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
    }

    /// <summary>
    /// Mirrors the subscriptions made in OnEnable so a hidden window neither reacts to clicks nor
    /// to manager events.
    /// </summary>
    private void OnDisable()
    {
        if (relicProtertyBtn != null)
        {
            UIEventListener.Get(relicProtertyBtn).onClick -= OpenRelicProterty;
        }
        if (protertyBtn != null)
        {
            UIEventListener.Get(protertyBtn).onClick -= OpenSwordProterty;
        }
        if (closeRelic != null && closeSword != null)
        {
            UIEventListener.Get(closeRelic).onClick -= CloseProterty;
            UIEventListener.Get(closeSword).onClick -= CloseProterty;
        }
        if (activeBtn != null)
        {
            UIEventListener.Get(activeBtn).onClick -= EffectActiveBtn;
        }
        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn).onClick -= EffectSureBtn;
        }
        if (upBtn != null)
        {
            UIEventListener.Get(upBtn).onClick -= UpSword;
        }
        GameCenter.relicMng.OnRefreshEvent -= Refresh;
        // OnClose also removes these two handlers; removing a delegate that is not attached is a
        // no-op, so the double removal is harmless.
        GameCenter.relicMng.OnChangeRelicEvent -= EffectSureBtnC;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    /// <summary>
    /// Manager events are bound before the buttons; the claim-state flag is reset so a fresh window
    /// starts with no pending activation.
    /// </summary>
    private void OnEnable()
    {
        GameCenter.relicMng.OnRefreshEvent += Refresh;
        GameCenter.relicMng.OnChangeRelicEvent += EffectSureBtnC;

        if (relicProtertyBtn != null)
        {
            UIEventListener.Get(relicProtertyBtn).onClick += OpenRelicProterty;
        }
        if (protertyBtn != null)
        {
            UIEventListener.Get(protertyBtn).onClick += OpenSwordProterty;
        }
        if (closeRelic != null && closeSword != null)
        {
            UIEventListener.Get(closeRelic).onClick += CloseProterty;
            UIEventListener.Get(closeSword).onClick += CloseProterty;
        }
        if (activeBtn != null)
        {
            UIEventListener.Get(activeBtn).onClick += EffectActiveBtn;
        }
        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn).onClick += EffectSureBtn;
        }
        if (upBtn != null)
        {
            UIEventListener.Get(upBtn).onClick += UpSword;
        }
        if (GameCenter.relicMng != null)
        {
            GameCenter.relicMng.isActive = false;
        }
        if (upBtnRedPoint != null)
        {
            upBtnRedPoint.SetActive(false);
        }
        // Row objects already under the grid are destroyed before the dictionary is cleared.
        foreach (NSwordPropItem item in swordPorp.Values)
        {
            if (item != null)
            {
                Destroy(item.gameObject);
            }
        }
        // The emptied dictionary makes the next RefreshSwordProterty create fresh rows for every
        // relic.
        swordPorp.Clear();
        temp.Clear();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    protected override void OnClose()
    {
        base.OnClose();
        GameCenter.relicMng.OnRefreshEvent -= Refresh;
        GameCenter.relicMng.OnChangeRelicEvent -= EffectSureBtnC;
    }

    /// <summary>
    /// Does nothing when no relic manager exists; otherwise updates slots, the owned count, the
    /// active-effect text, then both stat panels, in that order.
    /// </summary>
    protected void Refresh()
    {
        if (GameCenter.relicMng != null)
        {
            info = GameCenter.relicMng;
        }
        if (info != null)
        {
            for (int i = 0; i < relics.Count; i++)
            {
                // The slot index is shifted by one to reach the key, e.g. slot 0 reads relic key
                // 1.
                RelicInfo data = info.RelicInfoDictionary[i + 1];
                relics[i].pic.spriteName = data.RelicIconName;
                // The slot keeps the relic ID, which the click handlers later use as the
                // dictionary key.
                relics[i].index = data.ID;
                if (relics[i] != null)
                {
                    // Only the slot whose ID equals ShowActId gets the active marker; ShowActId of
                    // 0 marks none.
                    if (relics[i].index == info.ShowActId)
                    {
                        relics[i].isActive.SetActive(true);
                    }
                    else
                    {
                        relics[i].isActive.SetActive(false);
                    }
                    // Owned or claimable slots are in full color; the rest stay gray and show
                    // collected pieces against the required amount.
                    if (data.ServerHasGot || data.CanGet)
                    {
                        if (data.ServerHasGot)
                        {
                            // Removing the other handler before adding this one keeps a slot bound
                            // to exactly one click action, however many times Refresh runs.
                            UIEventListener.Get(relics[i].gameObject).onClick -= ClickRelic;
                            UIEventListener.Get(relics[i].gameObject).onClick += ClickUpRelic;
                            relics[i].getNum.text = "[b]Lv." + data.ServerLv;
                        }
                        else
                        {
                            UIEventListener.Get(relics[i].gameObject).onClick -= ClickUpRelic;
                            UIEventListener.Get(relics[i].gameObject).onClick += ClickRelic;
                            relics[i].getNum.text = "[b]" + data.ServerDebrisNum + "/" + data.NeedNum;
                        }
                        relics[i].pic.IsGray = UISpriteEx.ColorGray.normal;
                    }
                    else
                    {
                        relics[i].pic.IsGray = UISpriteEx.ColorGray.Gray;
                        relics[i].getNum.text = "[b]" + data.ServerDebrisNum + "/" + data.NeedNum;
                    }
                    // Red dot rules: claimable but unowned shows it; owned below OpenLv shows it
                    // when below MaxLev and pieces reach UpNeedNum; owned at or above OpenLv shows
                    // it when CurFixLv is below MaxFixLv and the relic can be fixed or upgraded;
                    // anything else hides it.
                    if (data.CanGet && !data.ServerHasGot)
                    {
                        relics[i].redPoint.SetActive(true);
                    }
                    else if (data.ServerHasGot && data.ServerLv < data.OpenLv)
                    {
                        if (data.ServerLv < data.MaxLev)
                        {
                            if (data.ServerDebrisNum >= data.UpNeedNum)
                            {
                                relics[i].redPoint.SetActive(true);
                            }
                            else
                            {
                                relics[i].redPoint.SetActive(false);
                            }
                        }
                        else
                        {
                            relics[i].redPoint.SetActive(false);
                        }
                    }
                    else if (data.ServerHasGot && data.ServerLv >= data.OpenLv)
                    {
                        if (data.CurFixLv < data.MaxFixLv)
                        {
                            if (data.RelicCanFix || data.RelicCanUp)
                            {
                                relics[i].redPoint.SetActive(true);
                            }
                            else
                            {
                                relics[i].redPoint.SetActive(false);
                            }
                        }
                        else
                        {
                            relics[i].redPoint.SetActive(false);
                        }
                    }
                    else
                    {
                        relics[i].redPoint.SetActive(false);
                    }
                }
            }
            if (allCount != null)
            {
                // This local counter shadows the dictionary field of the same name inside this
                // block.
                int temp = 0;
                foreach (int item in info.RelicInfoDictionary.Keys)
                {
                    RelicInfo tempU = info.RelicInfoDictionary[item];
                    if (tempU.ServerHasGot)
                    {
                        temp++;
                    }
                }
                allCount.text = "[b]" + temp + "/" + info.AllCount;
            }
            if (activeEffect != null)
            {
                int tempLast = info.ShowActId;
                // A positive ShowActId is a dictionary key; its skill for the relic's current
                // server level supplies the text, and when no skill step exists the label keeps
                // its previous text.
                if (tempLast > 0)
                {
                    RelicInfo t = info.RelicInfoDictionary[tempLast];
                    RelicLevelSkillStepRef tempStep = ConfigMng.Instance.GetRelicLevelSkillRefTable(t.ID,t.ServerLv);
                    if (tempStep != null)
                    {
                        PassiveSkillRef tempRef = ConfigMng.Instance.GetPassiveSkillRef(tempStep.skillId);
                        activeEffect.text = "[b]" + tempRef.des;

                    }
                }
                else
                {
                    activeEffect.text = "[b]当前无激活效果";
                }

            }
            RefreshRelicProterty();
            RefreshSwordProterty();
        }


    }


    /// <summary>
    /// 刷新人物遗物属性
    /// </summary>
    protected void RefreshRelicProterty()
    {
        // Totals start from zero on each call, so repeated refreshes do not accumulate.
        temp.Clear();
        allGs = 0;


        foreach (int t in info.RelicInfoDictionary.Keys)
        {
            RelicInfo tempInfo = info.RelicInfoDictionary[t];
            if (tempInfo.ServerHasGot)
            {
                for (int i = 0; i < tempInfo.PropList.Count; i++)
                {
                    if (!temp.ContainsKey(tempInfo.PropList[i].tag))
                    {
                        // Each stat grows linearly from level 1, then scales by the fix level as a
                        // percentage, e.g. base 100, growth 10, level 3, fix 20 gives (100 + 20) ×
                        // 1.2 = 144; the 100f keeps the percentage from integer division and the
                        // int cast truncates.
                        temp.Add(tempInfo.PropList[i].tag, (int)((tempInfo.PropList[i].baseValue + tempInfo.PropList[i].growsValue * (tempInfo.ServerLv - 1)) * (1+tempInfo.CurFixLv/100f)));
                    }
                    else
                    {
                        temp[tempInfo.PropList[i].tag] += (int)((tempInfo.PropList[i].baseValue + tempInfo.PropList[i].growsValue * (tempInfo.ServerLv- 1)) * (1 + tempInfo.CurFixLv / 100f));
                    }
                }
                // Power scales with level and fix percentage, e.g. GS 50 at level 3 with fix 20
                // gives 150 × 1.2 = 180.
                allGs += (int)(tempInfo.GS * tempInfo.ServerLv * (1 + tempInfo.CurFixLv / 100f));
            }

        }
        // When no relic is owned the existing rows are left as they were.
        if (temp.Count > 0 && relicAllProterty != null)
        {
            foreach (ActorPropertyTag t in temp.Keys)
            {
                if (!protertyValue.ContainsKey(t))
                {
                    RelicWndPropItem tempPropItem = RelicWndPropItem.CreateRelicMainProp(t, temp[t], relicAllProterty.transform);
                    protertyValue.Add(t, tempPropItem);
                }
                else
                {
                    protertyValue[t].SetDataAllProp(t, temp[t]);
                }
            }
        }
        if (relicAllValue != null)
        {
            relicAllValue.text = allGs.ToString();
        }
    }

    /// <summary>
    /// 刷新战剑属性
    /// </summary>
    protected void RefreshSwordProterty()
    {
        // Power, the selected sword and the text buffer are reset so a skipped panel leaves no
        // stale values.
        swordGs = 0;
        curSword = null;
        str.Remove(0, str.Length);

        // The whole sword panel is skipped unless these five labels are assigned.
        if (swordLev != null && swordValue != null && costNum != null && upSwordItemName != null && upBtnRedPoint != null)
        {

            curSword = GameCenter.relicMng.CurSword;
            upBtnRedPoint.SetActive(curSword.IsUp);
            swordLev.text = "[b]" + info.RubbishSwordLev;
            costNum.text = "[b]" + curSword.Price;
            // The value and name columns are built in two passes with one line per property, so
            // line k of each column describes the same property, e.g. "+10 \n+20 \n" beside
            // "Name1\nName2\n".
            for (int i = 0; i < curSword.SwordProp.Count; i++)
            {
                str.Append("+" + curSword.SwordProp[i].baseValue + " " + "\n");
            }

            swordAttachProterty.text = str.ToString();
            str.Remove(0, str.Length);
            for (int i = 0; i < curSword.SwordProp.Count; i++)
            {
                str.Append(ConfigMng.Instance.GetAttributeTypeName(curSword.SwordProp[i].tag) + "\n");
            }
            swordAttachProtertyName.text = str.ToString();
            // A preview equipment object supplies the upgrade item's icon, name and EID for the
            // inventory count.
            EquipmentInfo tempInfo = new EquipmentInfo(curSword.ItemId, EquipmentBelongTo.PREVIEW);
            if (tempInfo != null)
            {
                upSword.FillInfo(tempInfo);
            }
            upSwordItemName.text = tempInfo.ItemName;
            // The held/required count turns red through the NGUI color tag when the bag holds
            // fewer than required.
            if (GameCenter.inventoryMng.GetNumberByType(tempInfo.EID) >= curSword.ItemNum)
            {
                upSwordItemNum.text = "[b]" + GameCenter.inventoryMng.GetNumberByType(tempInfo.EID) + "/" + curSword.ItemNum;
            }
            else
            {
                upSwordItemNum.text = "[b][ff0000]" + GameCenter.inventoryMng.GetNumberByType(tempInfo.EID) + "/" + curSword.ItemNum;
            }

            if (relicToSwordProterty!=null)
            {
                foreach (int t in info.RelicInfoDictionary.Keys)
                {
                    RelicInfo tempPorp = info.RelicInfoDictionary[t];
                    if (!swordPorp.ContainsKey(t))
                    {
                        NSwordPropItem tempItem = NSwordPropItem.CreateItem(relicToSwordProterty.transform);
                        tempItem.SetDate(tempPorp);
                        swordPorp.Add(t, tempItem);

                    }
                    else
                    {
                        swordPorp[t].SetDate(tempPorp);
                    }
                    if (tempPorp.ServerHasGot)
                    {
                        // Each owned relic adds its activation power multiplied by the sword
                        // level, e.g. two owned relics with 30 and 20 at level 5 add 250; the
                        // sword's own Gs is added after the loop.
                        swordGs += tempPorp.actGs * GameCenter.relicMng.RubbishSwordLev;
                    }
                }
                // Reposition lays out newly created rows in the grid.
                relicToSwordProterty.Reposition();
            }
            swordGs += curSword.Gs;
            swordValue.text = "[b]" + swordGs;
        }

    }

    /// <summary>
    /// 点击升级
    /// </summary>
    protected void ClickUpRelic(GameObject gg)
    {
        // Slots without an NRelic component are ignored.
        NRelic p = gg.GetComponent<NRelic>();
        if (p != null)
        {
            // The claim popup is hidden before switching away so it is not left showing when this
            // window returns.
            getNewRelic.SetActive(false);
            effect.SetActive(false);
            curInfo = info.RelicInfoDictionary[p.index];
            // The chosen relic is handed to the manager so the upgrade window opened next can read
            // it.
            GameCenter.relicMng.CurRelicInfo = curInfo;
            if (curInfo != null)
            {
                GameCenter.uIMng.SwitchToUI(GUIType.RELICUP, GUIType.ANCIENTRELIC);
            }
        }
    }

    /// <summary>
    /// 点击激活遗物
    /// </summary>
    protected void ClickRelic(GameObject gg)
    {
        NRelic p = gg.GetComponent<NRelic>();
        if (p != null)
        {
            // Sets curInfo for the confirm and activate buttons, then fills and shows the claim
            // popup.
            curInfo = info.RelicInfoDictionary[p.index];
            if (curInfo != null)
            {
                Texture tex = exResources.GetResource(ResourceType.TEXTURE, curInfo.RelicPic) as Texture;
                if (tex != null && effectTexture != null)
                {
                    effectTexture.mainTexture = tex;
                }
                if (newRelicName != null)
                {
                    newRelicName.text = "[b]" + curInfo.Name;
                }
                if (newRelicProterty != null)
                {
                    // The preview uses the skill step one level above the relic's current server
                    // level.
                    RelicLevelSkillStepRef tempStep =ConfigMng.Instance.GetRelicLevelSkillRefTable(curInfo.ID, curInfo.ServerLv+1);
                    if (tempStep!= null)
                    {
                        PassiveSkillRef tempRef = ConfigMng.Instance.GetPassiveSkillRef(tempStep.skillId);
                        newRelicProterty.text = "[b]" + tempRef.des;
                    }
                }
                if (effect != null)
                {
                    effect.SetActive(true);
                }
                if (getNewRelic!=null)
                {
                    getNewRelic.SetActive(true);
                }
            }

        }
    }

    /// <summary>
    /// 打开人物遗物属性
    /// </summary>
    protected void OpenRelicProterty(GameObject gg)
    {

        if (relicAttach != null)
        {
            if (!relicAttach.activeSelf)
            {
                relicAttach.SetActive(true);
            }
        }

    }

    /// <summary>
    /// 打开战剑属性
    /// </summary>
    protected void OpenSwordProterty(GameObject gg)
    {


        if (swordAttach != null)
        {
            if (!swordAttach.activeSelf)
            {
                swordAttach.SetActive(true);
            }
        }

    }

    /// <summary>
    /// 关闭属性窗口
    /// </summary>
    protected void CloseProterty(GameObject gg)
    {
        // Both close buttons share this handler, which hides the button's parent, so each close
        // button must sit directly under the panel it closes.
        gg.transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// 激活遗物确定按钮
    /// </summary>
    protected void EffectSureBtn(GameObject gg)
    {
        // The popup stays open here; it closes through EffectSureBtnC when the manager raises
        // OnChangeRelicEvent.
        if (curInfo != null)
        {
            GameCenter.relicMng.C2S_RequestGetRelic(curInfo);
        }

    }

    protected void EffectSureBtnC()
    {
        // Bound to the manager's relic-change event; hides the popup only when both parts are
        // assigned.
        if (effect != null && getNewRelic != null)
        {
            effect.SetActive(false);
            getNewRelic.SetActive(false);
        }
    }

    /// <summary>
    ///  激活遗物激活按钮按钮
    /// </summary>
    protected void EffectActiveBtn(GameObject gg)
    {
        if (curInfo != null)
        {
            // Sends the same claim request as the confirm button, and also sets the manager's
            // isActive flag, which OnEnable resets to false.
            GameCenter.relicMng.C2S_RequestGetRelic(curInfo);
            info.isActive = true;
        }
    }

    /// <summary>
    /// 升级战剑
    /// </summary>
    protected void UpSword(GameObject gg)
    {
        // The upgrade is offered only while the sword's level is below the limit read from config
        // parameter 944.
        if (curSword != null && curSword.CurLev < (int)ConfigMng.Instance.GetParaRef(944).val)
        {
            EquipmentInfo tempInfo = new EquipmentInfo(curSword.ItemId, EquipmentBelongTo.PREVIEW);
            // Any shortage of items or gold, or the sword level reaching MaxLev, blocks the
            // request; each failing check then posts its own message, so several can appear at
            // once.
            if (curSword.ItemNum > GameCenter.inventoryMng.GetNumberByType(tempInfo.EID) || curSword.Price > GameCenter.curMainPlayer.actorInfo.GoldCount || curSword.CurLev >= curSword.MaxLev)
            {
                if (curSword.ItemNum > GameCenter.inventoryMng.GetNumberByType(tempInfo.EID))
                {
                    EquipmentRef tempRef = ConfigMng.Instance.GetEquipmentRef(curSword.ItemId);
                    if (tempRef != null)
                    {
                        GameCenter.messageMng.AddClientMsg(12, tempRef.name);
                    }
                }
                if (curSword.Price > GameCenter.curMainPlayer.actorInfo.GoldCount)
                {
                    GameCenter.messageMng.AddClientMsg(12, "金币");
                }
                if (curSword.CurLev >= curSword.MaxLev)
                {
                    GameCenter.messageMng.AddClientMsg(12, "角色等级");
                }
            }
            else
            {
                if (upSwordEffect != null)
                {
                    // Both the template and its clone are pointed at this window's panel and the
                    // thisis widget so the effect sorts correctly in front of it.
                    upSwordEffect.panel = GetComponent<UIPanelEx>();
                    upSwordEffect.widgetInFrontOfMe = thisis;
                    GameObject go = Instantiate(upSwordEffect.gameObject);
                    UISortBehavior u = go.GetComponent<UISortBehavior>();
                    u.panel = GetComponent<UIPanelEx>();
                    u.widgetInFrontOfMe = thisis;
                    go.transform.SetParent(effectParent, false);
                    go.SetActive(true);
                    // The clone removes itself after 1.3 seconds; the template is never shown
                    // directly.
                    Destroy(go, 1.3f);
                }
                // The panel is not updated here; new values appear when Refresh runs from
                // OnRefreshEvent.
                GameCenter.relicMng.C2S_RequireSwordUp();
                
            }
        }
    }
}
