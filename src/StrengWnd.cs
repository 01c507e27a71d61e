/*
 * Drives a tabbed equipment window whose five toggles each pick one sub-window type (STARUP,
 * STRENG, RECAST, INLAY, POWERPOT) for the equipment currently selected in the inventory manager.
 * When events are bound, the window subscribes to selection, backpack and gem updates, checks the
 * stored selection and pushes it through RefreshCommon and then SetCurEquip. Unbinding removes
 * those handlers and clears the selection. SetCurEquip and OnCheckChange both read the toggle
 * values in the same priority order and call SwitchToSubWnd. RefreshCommon re-reads the selection
 * to redraw the icon, name and red-point markers, and toggle visibility follows the player's
 * opened forging functions.
 */
using UnityEngine;
using XLua;

public class StrengWnd : GUIBase
{
	/// <summary>
	/// All five toggles are wired to OnCheckChange in Awake, which reads their values rather than
	/// the clicked object, so the first toggle that is on in the order star-up, strengthen, recast,
	/// inlay, power pot decides the sub-window.
	/// </summary>
	public UIToggle InstarToggle;
	public UIToggle StrengthToggle;
	public UIToggle RecastToggle;
	public UIToggle InlayToggle;
	public UIToggle powerPotToggle;

	public GameObject NoneEquipment;

	/// <summary>
	/// OnCheckChange does nothing unless the first four of these panels are assigned;
	/// SmelterObj.powerPot is initialised with the selected equipment before the POWERPOT
	/// sub-window is shown.
	/// </summary>
	public StarUp InstarObj;
	public Strenge StrengthObj;
	public Recast RecastObj;
	public Inlay InlayObj;
	public Smelter SmelterObj;

	/// <summary>
	/// Shown or hidden by RefreshCommon from the selected equipment's IsSatisfyStreng,
	/// IsSatisfyStarUp and IsInlayCanUpdate flags.
	/// </summary>
	public GameObject redPointStreng;
	public GameObject redPointStar;
	public GameObject redPointInlay;

	public GameObject CommonIcon;
	/// <summary>
	/// Shown whenever equipment is selected, except under the inlay tab, where it is hidden.
	/// </summary>
	public GameObject CommonStuffObj;
	public GameObject CloseButton;

	public UISprite icon;
	public UISprite quality;
	public UILabel ItemName;

    /// <summary>
    /// Working copy of the selection; RefreshCommon overwrites it from
    /// GameCenter.inventoryMng.CurSelectEquip, so the inventory manager's value wins over whatever
    /// was last passed in.
    /// </summary>
    protected EquipmentInfo curInfo = null;

    void Awake()
    {
        if (this.CloseButton != null)
        {
            UIEventListener.Get(this.CloseButton.gameObject).onClick = this.OnClickCloseBtn;
        }

        if(this.InstarToggle != null)
        {
            UIEventListener.Get(this.InstarToggle.gameObject).onClick = this.OnCheckChange;
        }

        if(this.StrengthToggle != null)
        {
            UIEventListener.Get(this.StrengthToggle.gameObject).onClick = this.OnCheckChange;
        }

        if(this.RecastToggle != null)
        {
            UIEventListener.Get(this.RecastToggle.gameObject).onClick = this.OnCheckChange;
        }

        if(this.InlayToggle != null)
        {
            UIEventListener.Get(this.InlayToggle.gameObject).onClick = this.OnCheckChange;
        }

        if(this.powerPotToggle != null)
        {
            UIEventListener.Get(this.powerPotToggle.gameObject).onClick = this.OnCheckChange;
        }

        // The window layer and mutual exclusion are set here so they are in place before the
        // window is first shown.
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;

        // Sets the initial toggle visibility from the opened forging functions before any
        // equipment is known.
        SetSysOpenFun();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.inventoryMng.OnSelectEquip += SetCurEquip;
            GameCenter.inventoryMng.OnBackpackUpdate += RefreshCommon;
            GameCenter.gemMng.OnUpdateGem += RefreshInlay;

            // A stored selection that is no longer among the EquipDictionary values is replaced by
            // GetGreatestEquip, both in the manager and locally, so the window never shows
            // equipment that has left the equipped set.
            curInfo = GameCenter.inventoryMng.CurSelectEquip;
            if (curInfo != null)
            {
                if (!GameCenter.inventoryMng.EquipDictionary.ContainsValue(curInfo))
                {
                    GameCenter.inventoryMng.CurSelectEquip = GameCenter.inventoryMng.GetGreatestEquip();
                    curInfo = GameCenter.inventoryMng.GetGreatestEquip();
                }
            }

            // RefreshCommon runs first so the header and red points are drawn, or the sub-window
            // is set to NONE when nothing is selected, before SetCurEquip picks the tab.
            RefreshCommon();
            SetCurEquip(curInfo);
        }
        else
        {
            GameCenter.inventoryMng.OnSelectEquip -= SetCurEquip;
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshCommon;
            GameCenter.gemMng.OnUpdateGem -= RefreshInlay;

            // Clearing the selection on unbind means the next bind starts from whatever is
            // selected before it, not from this window's last choice.
            GameCenter.inventoryMng.CurSelectEquip = null;
        }
    }

    protected override void InitSubWndState()
    {
        base.InitSubWndState();

        // Turns on the toggle that matches the requested sub-window; INLAY also hides
        // CommonStuffObj and POWERPOT shows it, mirroring what OnCheckChange does for those tabs.
        switch (curSubGUIType)
        {
            case SubGUIType.STRENG:
                {
                    if (this.StrengthToggle.gameObject != null)
                    {
                        this.StrengthToggle.value = true;
                    }
                }
                break;
            case SubGUIType.STARUP:
                {
                    if (this.InstarToggle.gameObject != null)
                    {
                        this.InstarToggle.value = true;
                    }
                }
                break;
            case SubGUIType.RECAST:
                {
                    if (this.RecastToggle.gameObject != null)
                    {
                        this.RecastToggle.value = true;
                    }
                }
                break;
            case SubGUIType.INLAY:
                {
                    if (CommonStuffObj != null)
                    {
                        this.CommonStuffObj.SetActive(false);
                    }

                    if (this.InlayToggle.gameObject != null)
                    {
                        this.InlayToggle.value = true;
                    }
                }
                break;
            case SubGUIType.POWERPOT:
                {
                    if (this.CommonStuffObj != null)
                    {
                        this.CommonStuffObj.SetActive(true);
                    }

                    if (this.powerPotToggle.gameObject != null)
                    {
                        this.powerPotToggle.value = true;
                    }
                }
                break;
            default:
                break;
        }
    }	

	private void SetCurEquip(EquipmentInfo _info)
	{
        curInfo = _info;
        // With no equipment, every toggle is hidden and the shared icon and stuff panels are
        // turned off, leaving only the NoneEquipment placeholder.
        if (curInfo == null)
        {
            if (this.NoneEquipment != null)
            {
                this.NoneEquipment.SetActive(true);
            }

            HideAllToggle(false);

            if (this.CommonIcon != null)
            {
                this.CommonIcon.SetActive(false);
            }


            if (this.CommonStuffObj != null)
            {
                this.CommonStuffObj.SetActive(false);
            }

            return;
        }

        if (this.NoneEquipment != null)
        {
            this.NoneEquipment.SetActive(false);
        }

        // Restores toggle visibility from the opened functions, undoing a HideAllToggle(false)
        // from an earlier null selection.
        SetSysOpenFun();

        if (this.CommonIcon != null)
        {
            this.CommonIcon.SetActive(true);
        }

        if (this.CommonStuffObj != null)
        {
            this.CommonStuffObj.SetActive(true);

            // The panel is turned on first and then off again when the inlay tab is active, so it
            // ends up hidden only under inlay.
            if (InlayToggle.value)
            {
                this.CommonStuffObj.SetActive(false);
            }
        }


        // Each branch switches only when the current type differs, to avoid rebuilding the same
        // sub-window; the power pot branch always switches and re-initialises with the new
        // equipment.
        if (this.InstarToggle.value)
        {
            if (this.curSubGUIType != SubGUIType.STARUP)
            {
                SwitchToSubWnd(SubGUIType.STARUP);
            }
        }
        else if (this.StrengthToggle.value)
        {
            if (this.curSubGUIType != SubGUIType.STRENG)
            {
                SwitchToSubWnd(SubGUIType.STRENG);
            }
        }
        else if (this.RecastToggle.value)
        {
            if (this.curSubGUIType != SubGUIType.RECAST)
            {
                SwitchToSubWnd(SubGUIType.RECAST);
            }
        }
        else if (this.InlayToggle.value)
        {
            if (this.curSubGUIType != SubGUIType.INLAY)
            {
                SwitchToSubWnd(SubGUIType.INLAY);
            }
        }
        else if (powerPotToggle.value)
        {
            SwitchToSubWnd(SubGUIType.POWERPOT);
            SmelterObj.powerPot.Init(_info);
        }

        RefreshCommon();
	}

    private void RefreshInlay()
    {
    }

    private void RefreshCommon()
    {
        // Reading CurSelectEquip here, not a parameter, lets this also serve as the
        // OnBackpackUpdate handler, which passes no equipment.
        curInfo = GameCenter.inventoryMng.CurSelectEquip;
        if (curInfo == null)
        {
            // No selection means no sub-window, and the header fields keep their previous values
            // because the method returns before updating them.
            SwitchToSubWnd(SubGUIType.NONE);
            return;
        }

        if (this.redPointStreng != null)
        {
            redPointStreng.SetActive(curInfo.IsSatisfyStreng);
        }
        if (this.redPointStar != null)
        {
            redPointStar.SetActive(curInfo.IsSatisfyStarUp);
        }
        if (this.redPointInlay != null)
        {
            redPointInlay.SetActive(curInfo.IsInlayCanUpdate);
        }

        if (this.icon != null)
        {
            this.icon.spriteName = curInfo.IconName;
        }

        if (this.quality != null)
        {
            this.quality.color = curInfo.ItemColor;
        }

        if (this.ItemName != null)
        {
            // ItemStrColor is prepended to the plain name, so the label shows the name styled by
            // the equipment's colour string.
            this.ItemName.text = curInfo.ItemStrColor + curInfo.ItemName;
        }
    }

    /// <summary>
    /// 改变标签
    /// </summary>
    private void OnCheckChange(GameObject obj)
    {
        // Without a selection the placeholder is shown and the sub-window is set to NONE, whatever
        // toggle was clicked.
        if (this.InstarObj == null || this.StrengthObj == null || this.RecastObj == null || this.InlayObj == null) return;

        if (curInfo == null)
        {
            if (this.NoneEquipment != null)
            {
                this.NoneEquipment.SetActive(true);
            }
            if (this.CommonIcon != null)
            {
                this.CommonIcon.SetActive(false);
            }
            SwitchToSubWnd(SubGUIType.NONE);
            return;
        }

        if (this.NoneEquipment != null)
        {
            this.NoneEquipment.SetActive(false);
        }
        if (this.CommonIcon != null)
        {
            this.CommonIcon.SetActive(true);
        }


        // Unlike SetCurEquip, these branches set curSubGUIType themselves before switching, and
        // only the inlay branch skips a switch when it is already active.
        if (this.InstarToggle.value)
        {
            if (this.CommonStuffObj != null)
            {
                this.CommonStuffObj.SetActive(true);
            }
            this.curSubGUIType = SubGUIType.STARUP;

            SwitchToSubWnd(SubGUIType.STARUP);
        }
        else if (this.StrengthToggle.value)
        {
            if (this.CommonStuffObj != null)
            {
                this.CommonStuffObj.SetActive(true);
            }
            this.curSubGUIType = SubGUIType.STRENG;

            SwitchToSubWnd(SubGUIType.STRENG);
        }
        else if (this.RecastToggle.value)
        {
            if (this.CommonStuffObj != null)
            {
                this.CommonStuffObj.SetActive(true);
            }
            this.curSubGUIType = SubGUIType.RECAST;

            SwitchToSubWnd(SubGUIType.RECAST);
        }
        else if (this.InlayToggle.value)
        {
            if (this.curSubGUIType != SubGUIType.INLAY)
            {
                if (this.CommonStuffObj != null)
                {
                    this.CommonStuffObj.SetActive(false);
                }

                this.curSubGUIType = SubGUIType.INLAY;

                this.SwitchToSubWnd(SubGUIType.INLAY);
            }
        }
        else if (this.powerPotToggle.value)
        {
            if (this.CommonStuffObj != null)
            {
                this.CommonStuffObj.SetActive(true);
            }

            this.curSubGUIType = SubGUIType.POWERPOT;
            SmelterObj.powerPot.Init(curInfo);

            this.SwitchToSubWnd(SubGUIType.POWERPOT);
        }
    }

    /// <summary>
    /// 关闭该界面
    /// </summary>
    private void OnClickCloseBtn(GameObject obj)
    {
        // Passing NONE for both arguments to the UI manager's SwitchToUI is how this window
        // closes.
        GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
    }

    //系统开放
    protected void SetSysOpenFun()
    {
        // Forging sub-function 1 gates strengthen, 2 star-up, 3 recast and 4 inlay; the power pot
        // toggle is always hidden here.
        if (this.StrengthToggle != null)
        {
            this.StrengthToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 1));
        }

        if(this.InstarToggle != null)
        {
            this.InstarToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 2));
        }

        if (this.RecastToggle != null)
        {
            this.RecastToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging,3));
        }

        if (this.InlayToggle != null)
        {
            this.InlayToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging,4));
        }

        if(this.powerPotToggle != null)
        {
            this.powerPotToggle.gameObject.SetActive(false);
        }
    }

    protected void SysOpenFunction(int ID)
    {
        // An ID with no config entry leaves the type as None, so the switch matches nothing and no
        // toggle changes.
        SysOpenRef sysopenref = ConfigMng.Instance.GetSysOpenRef(ID);
        FunctionType typefun = FunctionType.None;
        if (sysopenref != null)
        {
            typefun = (FunctionType)ConfigMng.Instance.GetSysOpenRef(ID).sysId;
        }
        switch(typefun)
        {
            case FunctionType.Forging:
                {
                    if (this.StrengthToggle != null)
                    {
                        this.StrengthToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 1));
                    }
                    if (this.InstarToggle != null)
                    {
                        this.InstarToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 2));
                    }
                    if (this.RecastToggle != null)
                    {
                        this.RecastToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 3));
                    }
                    if (this.InlayToggle != null)
                    {
                        this.InlayToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 4));
                    }
                    // Unlike SetSysOpenFun, this path turns the power pot toggle on whenever a
                    // forging unlock is handled.
                    if (this.powerPotToggle != null)
                    {
                        this.powerPotToggle.gameObject.SetActive(true);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Sets every assigned toggle to the same visibility; SetCurEquip calls it with false when no
    /// equipment is selected.
    /// </summary>
    protected void HideAllToggle(bool _flag)
    {
        if (this.InstarToggle != null)
        {
            this.InstarToggle.gameObject.SetActive(_flag);
        }

        if (this.StrengthToggle != null)
        {
            this.StrengthToggle.gameObject.SetActive(_flag);
        }

        if (this.RecastToggle != null)
        {
            this.RecastToggle.gameObject.SetActive(_flag);
        }

        if (this.InlayToggle != null)
        {
            this.InlayToggle.gameObject.SetActive(_flag);
        }

        if (this.powerPotToggle != null)
        {
            this.powerPotToggle.gameObject.SetActive(_flag);
        }
    }
}
