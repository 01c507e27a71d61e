/*
 * Top-layer window that shows another player's equipment, name and fight value, plus a model
 * preview drawn into a texture. It refreshes each time the preview manager reports a player-info
 * reply. RefreshAll stores the reply in curTargetInfo and looks up the player's military-rank
 * config. The equipment, suit, achievement, star and military panels all read that shared state,
 * so they show the target's data only after a reply has arrived. Closing the window clears the
 * preview manager's model, and the close button releases the PREVIEWOTHERS GUI.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class OpcEquipWnd : GUIBase
{
    public GameObject closeBtn;
    public UILabel nameLable;
    public UILabel fightLable;
    public UITexture dressingRoomTexture;
    public ItemUI[] equipItems;
    public GameObject suitShowBtn;
    public SuitTipOpc suitTip;
    public GameObject achieveShowBtn;
    public AchieveShowTipOpc achieveShowTip;
    public GameObject militaryObj;
    public StarTipOpc startTip;
    public UISprite militaryIcon;
    public UILabel militaryNameLab;
    public UILabel militaryPropLab;
    private PlayerBaseInfo curTargetInfo;
    private EquipmentInfo curEquipmentInfo;
    protected MilitaryLevelRef curMilitaryRef;

    /// <summary>
    /// Button handlers are wired once here. The window is set to the top-window layer and marked
    /// mutually exclusive before it is ever opened.
    /// </summary>
    private void Awake()
    {
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickCloseBtn;
        }
        if (suitShowBtn != null)
        {
            UIEventListener.Get(suitShowBtn).onClick = OnClickSuitShow;
        }
        if (achieveShowBtn != null)
        {
            UIEventListener.Get(achieveShowBtn).onClick = OnClickAchieveShow;
        }
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (militaryObj != null)
        {
            // The military panel starts hidden on every open and is shown only through
            // ShowMilitary.
            militaryObj.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // This pairs with RefreshPreview, which starts a preview through the same manager.
        GameCenter.previewManager.ClearModel();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Unlike the sub tabs, binding does not refresh, so the window waits for the next
            // player-info reply.
            GameCenter.previewManager.OnGotCurAskPlayerInfo += RefreshAll;
        }
        else
        {
            GameCenter.previewManager.OnGotCurAskPlayerInfo -= RefreshAll;
        }
    }

    /// <summary>
    /// Turns tooltips on or off for every equipment slot that is set.
    /// </summary>
    public void SetTip(bool _bool)
    {
        for (int i = 0; i < equipItems.Length; i++)
        {
            if (equipItems[i] != null)
            {
                equipItems[i].ShowTooltip = _bool;
            }
        }
    }

    private void RefreshPreview()
    {
        if (curTargetInfo != null && dressingRoomTexture != null)
        {
            // The preview plays the idle animation and passes no cosmetic config.
            GameCenter.previewManager.TryPreviewSinglePlayer(curTargetInfo, dressingRoomTexture, null, ActorAnimFSM.EventType.Idle);
        }
    }

    /// <summary>
    /// Makes the same preview call as RefreshPreview, but passes a config ID in place of the
    /// animation arguments.
    /// </summary>
    private void PreviewCosmetic(int _configID)
    {
        GameCenter.previewManager.TryPreviewSinglePlayer(curTargetInfo, dressingRoomTexture, _configID);
    }

    private void RefreshAll()
    {
        curTargetInfo = GameCenter.previewManager.CurAskPlayerInfo;
        if (curTargetInfo != null)
        {
            curTargetInfo.UpdateStarEffect();
        }
        // The rank config is cached here for ShowMilitary, keyed by camp and military level.
        curMilitaryRef = ConfigMng.Instance.GetMilitary(curTargetInfo.Camp, curTargetInfo.MilitaryLv);
        RefreshEquipment();
        RefreshPreview();
    }

    private void RefreshEquipment()
    {
        if (curTargetInfo == null)
        {
            return;
        }
        // EquipSlot values start at 1 while equipItems starts at 0, so slot 1 fills equipItems[0].
        foreach (EquipmentInfo current in curTargetInfo.EquipmentDictionary.Values)
        {
            if (equipItems[(int)current.Slot - 1] != null)
            {
                equipItems[(int)current.Slot - 1].FillInfo(current);
            }
        }
        // This second pass empties any slot the target has no item in, so items from a previously
        // viewed player are not left showing. Index i maps back to slot i + 1.
        for (int i = 0; i < equipItems.Length; i++)
        {
            EquipSlot slot = (EquipSlot)(i + 1);
            if (!curTargetInfo.EquipmentDictionary.ContainsKey(slot) && equipItems[i] != null)
            {
                equipItems[i].FillInfo(null);
            }
        }
        if (nameLable != null)
        {
            // "[b]" is the NGUI bold tag, so the name renders bold.
            nameLable.text = "[b]" + curTargetInfo.Name;
        }
        if (fightLable != null)
        {
            fightLable.text = curTargetInfo.FightValue.ToString();
        }
    }

    private void OnClickCloseBtn(GameObject obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.PREVIEWOTHERS);
    }

    /// <summary>
    /// The suit tip is filled from the cached target. If the tip reference is not set, only an
    /// error is logged.
    /// </summary>
    private void OnClickSuitShow(GameObject obj)
    {
        if (suitTip != null)
        {
            suitTip.gameObject.SetActive(true);
            suitTip.ShowSuitNow(curTargetInfo);
            return;
        }
        Debug.LogError("查看套装的预制引用丢失");
    }

    private void OnClickAchieveShow(GameObject _obj)
    {
        if (achieveShowTip != null)
        {
            achieveShowTip.gameObject.SetActive(true);
            achieveShowTip.ShowAchieveShow(curTargetInfo);
            return;
        }
        Debug.LogError("展示成就的预制引用丢失");
    }

    /// <summary>
    /// Builds one line per property in the cached rank config, as the attribute name, a spaced "+",
    /// and the growth value; two properties give two newline-terminated lines. The name label joins
    /// the config's pic and rankname. When no config matches the camp and level, an error is logged
    /// and the panel stays hidden.
    /// </summary>
    public void ShowMilitary()
    {
        StringBuilder stringBuilder = new StringBuilder(512);
        if (this.curMilitaryRef != null)
        {
            for (int i = 0; i < this.curMilitaryRef.propList.Count; i++)
            {
                string attributeTypeName = ConfigMng.Instance.GetAttributeTypeName(this.curMilitaryRef.propList[i].tag);
                int growsValue = this.curMilitaryRef.propList[i].growsValue;
                stringBuilder.Append(attributeTypeName + "     +     " + growsValue + "\n");
            }
            if (this.militaryPropLab != null)
            {
                this.militaryPropLab.text = "[b]" + stringBuilder.ToString();
            }
            if (this.militaryNameLab != null)
            {
                this.militaryNameLab.text = "[b]" + this.curMilitaryRef.pic + this.curMilitaryRef.rankname;
            }
            if (this.militaryIcon != null)
            {
                this.militaryIcon.spriteName = this.curMilitaryRef.bigpic;
            }
            if (this.militaryObj != null)
            {
                this.militaryObj.SetActive(true);
            }
        }
        else
        {
            Debug.LogError(string.Concat(new object[]
            {
				"军衔表中找不到阵营为：",
				this.curTargetInfo.Camp,
				"军衔等级为：",
				this.curTargetInfo.MilitaryLv,
				" 的配置"
            }));
        }
    }

    /// <summary>
    /// Hides the panel and clears both text labels. The icon sprite is left as it was.
    /// </summary>
    public void CloseMilitary()
    {
        if (militaryObj != null)
        {
            militaryObj.SetActive(false);
        }
        if (militaryPropLab != null)
        {
            militaryPropLab.text = string.Empty;
        }
        if (militaryNameLab != null)
        {
            militaryNameLab.text = string.Empty;
        }
    }

    /// <summary>
    /// The star tip reads the same curTargetInfo as the other panels.
    /// </summary>
    public void ShowStarTip()
    {
        if (startTip != null)
        {
            startTip.gameObject.SetActive(true);
            startTip.ShowStarTipNow(curTargetInfo);
            return;
        }
        Debug.LogError("星级加成属性的预制引用丢失");
    }
}
