/*
 * Backpack window that shows the bag through an ItemUIContainer, filters it with category toggles,
 * and switches between normal and recycle modes. When HandEvent binds, inventoryMng events drive
 * it: bag updates redraw the grid and the full-bag effect, recycle events clear or lock the
 * recycle selection, and bag-type changes reset the container mode. The recycle toggle opens the
 * recycle window alongside the backpack. Each frame, a set UIMng.isOpen flag forces recycle mode
 * on once.
 */
using UnityEngine;





public class BackPackWnd : GUIBase
{
	public ItemUIContainer itemUIContainer;

	public UIToggle toggleAll;
	public UIToggle toggleEquip;
    public UIToggle toggleConsumables;
	public UIToggle metirial;
    public UIToggle toggleOther;

    /// <summary>
    /// Checked means recycle mode; its value drives the arrange and expand buttons and the two
    /// recycle labels.
    /// </summary>
    public UIToggle recycleToggle;

    public UIButton CloseButton;

    public UIButton ArrangeButton;
    public UIButton ExpandButton;

    /// <summary>
    /// Full-bag effect, shown only when the bag is full and no RecycleWnd exists, and hidden on
    /// entering recycle mode.
    /// </summary>
    public GameObject EffectObj;
  public UILabel recycleLabel;
	public UILabel exitrecycleLabel;

    void Awake()
	{
        if (CloseButton != null) UIEventListener.Get(CloseButton.gameObject).onClick = OnClickCloseBtn;
        if (ArrangeButton != null) UIEventListener.Get(ArrangeButton.gameObject).onClick = OnClickArrangeBtn;
        if (ExpandButton != null) UIEventListener.Get(ExpandButton.gameObject).onClick = OnClickExpandBtn;
        // All category toggles share one handler, which reads every toggle's value rather than the
        // clicked object.
        if (toggleAll != null) UIEventListener.Get(toggleAll.gameObject).onClick = OnCheckChange;
        if (toggleEquip != null) UIEventListener.Get(toggleEquip.gameObject).onClick = OnCheckChange;
        if (metirial != null) UIEventListener.Get(metirial.gameObject).onClick = OnCheckChange;
        if (toggleOther != null) UIEventListener.Get(toggleOther.gameObject).onClick = OnCheckChange;
        if (toggleConsumables != null) UIEventListener.Get(toggleConsumables.gameObject).onClick = OnCheckChange;

        if (recycleToggle != null) UIEventListener.Get(recycleToggle.gameObject).onClick = OnCheckRecycle;

        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;

    }

   void Update()
	{
		// Polled every frame; ShowCheckRecycle clears the static flag, so the forced recycle state
		// applies once each time it is raised.
		if(UIMng.isOpen)
		{
			ShowCheckRecycle();
		}
	}

    protected override void OnOpen()
    {
        base.OnOpen();

        RefreshItems();


        // An existing RecycleWnd means the window is reopening in recycle mode, so the toggle is
        // restored before the checks below.
        if (GameCenter.uIMng.GetGui<RecycleWnd>() != null)
            recycleToggle.value = true;
     
        // Only normal mode resets the container and shows arrange and expand; in recycle mode they
        // keep their current state.
        if (!recycleToggle.value)
        {
            itemUIContainer.ToBagMode(BagFunType.Normal);
            ArrangeButton.gameObject.SetActive(true);
            ExpandButton.gameObject.SetActive(true);
        }
        recycleLabel.gameObject.SetActive(!recycleToggle.value);
        exitrecycleLabel.gameObject.SetActive(recycleToggle.value);


        // Sends the item-group-use request on every open.
        GameCenter.inventoryMng.C2S_AskItemGroupUse();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.inventoryMng.OnBackpackUpdate += RefreshItems;
            GameCenter.inventoryMng.CleanRecycle += CleanRecycle;
            GameCenter.inventoryMng.OnSelectRecycle += Inspect;
            GameCenter.inventoryMng.OnQuickRecycle += QuikRecycle;
            GameCenter.inventoryMng.BagTypeChange += SwitchBagFun;
        }
        else
        {
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshItems;
            GameCenter.inventoryMng.CleanRecycle -= CleanRecycle;
            GameCenter.inventoryMng.OnSelectRecycle -= Inspect;
            GameCenter.inventoryMng.OnQuickRecycle -= QuikRecycle;
            GameCenter.inventoryMng.BagTypeChange -= SwitchBagFun;
        }
    }

    protected void RefreshItems()
	{
		if(itemUIContainer != null)
		{
			// Capacity grows linearly with bag level, e.g. Baglv 2, AddBagNum 5, InitBagNum 30
			// gives 2*5+30 = 40 grids.
			itemUIContainer.MaxGridCount = GameCenter.inventoryMng.Baglv * GameCenter.inventoryMng.AddBagNum + GameCenter.inventoryMng.InitBagNum;
			itemUIContainer.RefreshItems(GameCenter.inventoryMng.BackPackDictionary);
		}

		// Re-evaluated on every refresh so the full-bag effect follows bag changes.
		CheckFullBag();
	}

    protected void QuikRecycle()
    {
		
		itemUIContainer.SetRecycle();
	}

	protected void SwitchBagFun()
	{
		itemUIContainer.ToBagMode(GameCenter.inventoryMng.CurBagFunType);
	}

	private void OnClickCloseBtn(GameObject obj)
    {
		GameCenter.uIMng.SwitchToUI(GUIType.NONE);
    }

    private void OnClickArrangeBtn(GameObject obj)
    {

        GameCenter.inventoryMng.C2S_ArrangeBag();
    }

    private void OnClickExpandBtn(GameObject obj)
    {

        GameCenter.inventoryMng.C2S_ExpandBag();

    }
    /// <summary>
    /// Toggles are checked in a fixed priority of equip, consumables, material; anything else,
    /// including toggleOther, falls back to ALL.
    /// </summary>
    private void OnCheckChange(GameObject obj)
    {
        if (itemUIContainer == null) return;

        if (toggleEquip.value)
        {
            itemUIContainer.CurFilterType = ItemUIContainer.FilterType.Equip;
        }
        else if (toggleConsumables.value)
        {
            itemUIContainer.CurFilterType = ItemUIContainer.FilterType.Consumables;

        }
        else if (metirial.value)
        {
            itemUIContainer.CurFilterType = ItemUIContainer.FilterType.Material;
        

        }
        else
        {
            itemUIContainer.CurFilterType = ItemUIContainer.FilterType.ALL;
        }
        
    }
    private void OnCheckRecycle(GameObject obj)
    {
        if (itemUIContainer == null) return;

        if (recycleToggle.value)
        {
            // The equipment window is released first, then recycle opens with the backpack as the
            // second GUI type.
            GameCenter.uIMng.ReleaseGUI(GUIType.MAINPLAYER_EQUIPMENT);
            GameCenter.uIMng.SwitchToUI(GUIType.RECYCLE, GUIType.BACKPACK);
			
			if (EffectObj != null)
				EffectObj.SetActive(false);
				
            // Reapplies the inventory manager's current bag mode rather than forcing Recycle.
            itemUIContainer.ToBagMode(GameCenter.inventoryMng.CurBagFunType);
            ArrangeButton.gameObject.SetActive(false);
            ExpandButton.gameObject.SetActive(false);
        }
        else
        {
            // Leaving recycle mode releases the backpack and switches to it alone instead of
            // resetting the controls here.
            GameCenter.uIMng.ReleaseGUI(GUIType.BACKPACK);
            GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK, GUIType.NONE);
        }
        if(recycleLabel != null )
			recycleLabel.gameObject.SetActive(!recycleToggle.value);
        if (exitrecycleLabel != null)
			exitrecycleLabel.gameObject.SetActive(recycleToggle.value);
    }
    /// <summary>
    /// Sets the toggle value directly; OnCheckRecycle is hooked only to clicks, so no window switch
    /// happens here.
    /// </summary>
    public void ShowCheckRecycle()
    {
        if (UIMng.isOpen)
        {
            recycleToggle.gameObject.SetActive(true);
            recycleToggle.value = true;
            ArrangeButton.gameObject.SetActive(false);
            ExpandButton.gameObject.SetActive(false);
            if (recycleLabel != null)
                recycleLabel.gameObject.SetActive(!recycleToggle.value);
            if (exitrecycleLabel != null)
                exitrecycleLabel.gameObject.SetActive(recycleToggle.value);
            UIMng.isOpen = false;
        }
    }

	private void CleanRecycle()
	{
		// Ignored unless the container is in recycle mode.
		if(itemUIContainer.CurBagType == BagFunType.Recycle)
		{
			itemUIContainer.CleanRecycle();//清空回收背包
			itemUIContainer.SetForbidden(false);
		}
	}

	private void Inspect()
	{

		if(itemUIContainer.CurBagType == BagFunType.Recycle)
		{
			// Locks further selection at 10 or more recycle entries, e.g. 9 leaves it open, 10
			// forbids.
			itemUIContainer.SetForbidden(GameCenter.inventoryMng.recycleDictionary.Count >= 10);
		}
	}

    // 背包满开始动画
	private void CheckFullBag()
	{
		if(EffectObj)
		{
			// Suppressed while RecycleWnd exists, even with a full bag.
			EffectObj.SetActive(GameCenter.inventoryMng.IsBagFull && GameCenter.uIMng.GetGui<RecycleWnd>() == null);
		}
	}
}
