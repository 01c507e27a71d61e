/*
 * Drives the gem inlay panel for the currently selected piece of equipment. Binding through
 * HandEvent subscribes to backpack, equipment-selection and gem updates. Each of those leads into
 * RefreshInlay, which fills up to six gem slots from the slot's configured gem list overlaid with
 * the player's owned gems. Clicking a gem slot either selects it as the upgrade target or offers
 * to unlock it, and the selected gem decides which backpack items InitializeItem lists. The
 * selected gem and the selected feed item are kept on GameCenter.gemMng, so the upgrade buttons
 * read them from there and OnDisable clears them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Inlay : SubWnd
{
    public UIButton GemUpBut;
    public UIButton GemUpOnceBut;
    public GemUI gem1;
    public GemUI gem2;
    public GemUI gem3;
    public GemUI gem4;
    public GemUI gem5;
    public GemUI gem6;
    public GameObject addGemExp;
    public UILabel addItemName; 
    public UILabel addExpLable; 

    /// <summary>
    /// Maps gem id to gem info for the current equipment slot; it is rebuilt from scratch on each
    /// RefreshInlay.
    /// </summary>
    private Dictionary<int, GemInfo> GemDic = new Dictionary<int, GemInfo>();    
    /// <summary>
    /// Fixed pool of item cells for feed items; InitializeItem fills them in order and leaves the
    /// rest empty, so at most 14 items can be listed.
    /// </summary>
    public ItemUI[] needs = new ItemUI[14];

    /// <summary>
    /// Equipment whose slot decides the gem list; while it is null the panel is hidden.
    /// </summary>
    private EquipmentInfo eInfo;

    void Start()
    {
        if (GemUpBut != null)
        {
            UIEventListener.Get(GemUpBut.gameObject).onClick += OnClickGemUpBtn;
        }

        if (GemUpOnceBut != null)
        {
            UIEventListener.Get(GemUpOnceBut.gameObject).onClick += OnClickGemUpOnceBtn;
        }
    }

    void OnDisable()
    {
        // Clears the shared selection on gemMng so a reopened panel does not act on a stale gem or
        // feed item; the unsubscriptions repeat those in HandEvent(false) so a panel disabled
        // without unbinding stops getting updates.
        GameCenter.gemMng.curSelectItem = null;

        GameCenter.inventoryMng.OnBackpackUpdate -= InitializeItem;
        GameCenter.inventoryMng.OnSelectEquip -= RefreshInlay;
        GameCenter.gemMng.OnUpdateGem -= RefreshInlay;
        GameCenter.gemMng.curSelectGem = null;
        eInfo = null;
    }
    
    /// <summary>
    /// Binding subscribes to updates and gem clicks, then refreshes at once with the current
    /// equipment so the panel is right before any event arrives; unbinding removes the same
    /// handlers, so each bind must be matched by one unbind to avoid duplicate calls.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.inventoryMng.OnBackpackUpdate += InitializeItem;
            GameCenter.inventoryMng.OnSelectEquip += RefreshInlay;
            GameCenter.gemMng.OnUpdateGem += RefreshInlay;
            if (gem1 != null)
            {
                UIEventListener.Get(gem1.gameObject).onClick += OnSelectGem;
            }
            if (gem2 != null)
            {
                UIEventListener.Get(gem2.gameObject).onClick += OnSelectGem;
            }
            if (gem3 != null)
            {
                UIEventListener.Get(gem3.gameObject).onClick += OnSelectGem;
            }
            if (gem4 != null)
            {
                UIEventListener.Get(gem4.gameObject).onClick += OnSelectGem;
            }
            if (gem5 != null)
            {
                UIEventListener.Get(gem5.gameObject).onClick += OnSelectGem;
            }
            if (gem6 != null)
            {
                UIEventListener.Get(gem6.gameObject).onClick += OnSelectGem;
            }
            RefreshInlay(GameCenter.inventoryMng.CurSelectEquip);
        }
        else
        {
            GameCenter.inventoryMng.OnBackpackUpdate -= InitializeItem;
            GameCenter.inventoryMng.OnSelectEquip -= RefreshInlay;
            GameCenter.gemMng.OnUpdateGem -= RefreshInlay;

            if (gem1 != null)
            {
                UIEventListener.Get(gem1.gameObject).onClick -= OnSelectGem;
            }
            if (gem2 != null)
            {
                UIEventListener.Get(gem2.gameObject).onClick -= OnSelectGem;
            }
            if (gem3 != null)
            {
                UIEventListener.Get(gem3.gameObject).onClick -= OnSelectGem;
            }
            if (gem4 != null)
            {
                UIEventListener.Get(gem4.gameObject).onClick -= OnSelectGem;
            }
            if (gem5 != null)
            {
                UIEventListener.Get(gem5.gameObject).onClick -= OnSelectGem;
            }
            if (gem6 != null)
            {
                UIEventListener.Get(gem6.gameObject).onClick -= OnSelectGem;
            }
        }
    }

    /// <summary>
    /// 镶嵌界面刷新
    /// </summary>
    protected void RefreshInlay()
    {
        // Only the overload below calls this, after checking eInfo for null, since eInfo.Slot is
        // read here; clearing first drops gems left from a previous slot.
        GemDic.Clear();
        if (ConfigMng.Instance.GetLevDiamondList((int)eInfo.Slot) == null)
        {
            Debug.Log("该位置不存在宝石！");
            return;
        }
        // Seeds every configured gem for this slot with a fresh GemInfo built from its id, so gems
        // the player does not own still get a slot.
        for (int i = 0; i < ConfigMng.Instance.GetLevDiamondList((int)eInfo.Slot).Count; i++)
        {
            GemInfo tempInfo = new GemInfo(ConfigMng.Instance.GetLevDiamondList((int)eInfo.Slot)[i].id);
            GemDic[tempInfo.ID] = tempInfo;
        }
        // Owned gem data replaces seeded entries only where the ids match, so owned gems of other
        // slots are ignored; for example config ids {11,12} with owned {12,30} leave 11 seeded and
        // 12 owned.
        foreach (int id in GameCenter.gemMng.GemDictionary.Keys)
        {
            if (GemDic.ContainsKey(id))
            {
                GemDic[id] = GameCenter.gemMng.GemDictionary[id];
            }
        }
        foreach (GemInfo gInfo in GemDic.Values)
        {
            // Order picks the GemUI slot from 1 to 6; any other order is only logged and not
            // shown.
            switch (gInfo.Order)
            {
                case 1:
                    gem1.FillInfo(gInfo);
                    break;
                case 2:
                    gem2.FillInfo(gInfo);
                    break;
                case 3:
                    gem3.FillInfo(gInfo);
                    break;
                case 4:
                    gem4.FillInfo(gInfo);
                    break;
                case 5:
                    gem5.FillInfo(gInfo);
                    break;
                case 6:
                    gem6.FillInfo(gInfo);
                    break;
                default:
                    Debug.Log("已超出范围！");
                    break;
            }
        }
    }

    /// <summary>
    /// 镶嵌界面刷新
    /// </summary>
    public void RefreshInlay(EquipmentInfo curInfo)
    {
        // Keeps the previous slot so the first gem is selected automatically only when the slot
        // changes, including when there was no previous equipment.
        EquipSlot lastSlot = EquipSlot.None;
        if (eInfo != null)
        {
            lastSlot = eInfo.Slot;
        }
        eInfo = curInfo;
        // The feed item belonged to the previous choice, so it is dropped on every refresh.
        GameCenter.gemMng.curSelectItem = null;
        if (eInfo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        RefreshInlay();
        if (eInfo.Slot != lastSlot)
        {
            // Turning on gem1's toggle and invoking its click delegate runs OnSelectGem as if the
            // player clicked it, which relies on HandEvent having bound the handler.
            gem1.tog.value = true;
            UIEventListener.Get(gem1.gameObject).onClick(gem1.gameObject);
        }
        InitializeItem();
    }

    private void OnSelectGem(GameObject obj)
    {
        // Selection is cleared first, so a locked gem or a failed lookup below leaves no gem
        // selected.
        GameCenter.gemMng.curSelectGem = null;
        GemUI ui = obj.GetComponent<GemUI>();
        if (ui == null)
        {
            Debug.LogError("找不到名为GemUI的组件");
            return;
        }
        if (ui.GetInfo == null)
        {
            Debug.LogError("ui.GetInfo = null");
            return;
        }
        // A gem above level zero becomes the upgrade target, and the feed list is rebuilt for it.
        if (ui.GetInfo.LV > 0)
        {
            GemInfo old = GameCenter.gemMng.curSelectGem;
            GameCenter.gemMng.curSelectGem = ui.GetInfo;
            if (GameCenter.gemMng.curSelectGem != old)
            {
                InitializeItem();
            }
        }
        else
        {
            // A locked first gem gets no unlock prompt.
            if (ui.GetInfo.Order == 1)
            {
                return;
            }

            // For other locked gems, when the advance check passes the player is asked to confirm
            // with NeedItemNum shown in the message; confirming sends the add request for that
            // gem's id and cancelling does nothing.
            bool isopen = GameCenter.gemMng.JugeAdvanceGemIsOpen(ui.GetInfo);
            int level = ui.GetInfo != null? ui.GetInfo.NeedItemNum : 0;

            if (isopen)
            {
                GameCenter.messageMng.AddClientMsg(62, new string[] { level.ToString() }, (a) =>
                                                                                          {
                                                                                              GameCenter.gemMng.C2S_GemAdd(obj.GetComponent<GemUI>().GetInfo.ID);
                   
                                                                                          }, (a) => { });
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(309);
            }           
        }
    }



    /// <summary>
    /// 指定物品清单item刷新
    /// </summary>
    private void InitializeItem()
    {
        // Every cell is emptied and its handler removed before being added again, which keeps
        // exactly one OnSelectItem subscription per cell however often this runs.
        for (int i = 0; i < needs.Length; i++)
        {
            if (needs[i] != null)
            {
                needs[i].FillInfo(null);
                needs[i].OnSelectEvent -= OnSelectItem;
                needs[i].OnSelectEvent += OnSelectItem;
                needs[i].ShowTooltip = false;
            }
        }

        // With no selected gem all cells stay empty.
        if (GameCenter.gemMng.curSelectGem == null)
        {
            return;
        }

        // upgradeQuantityList holds the item ids that can feed the selected gem.
        List<int> itemIDs = ConfigMng.Instance.GetDiamondRef(GameCenter.gemMng.curSelectGem.ID).upgradeQuantityList;
        int index = 0;
        if (addGemExp!=null)
        {
            addGemExp.SetActive(false);
        }
        // Only items with a nonzero backpack count get a cell, packed from index 0; ids [A,B,C]
        // with counts 3,0,5 put A x3 in needs[0] and C x5 in needs[1], and items past the 14th are
        // dropped.
        for (int i = 0; i < itemIDs.Count; i++)
        {
            if (GameCenter.inventoryMng.GetNumberByType(itemIDs[i]) != 0 && index < needs.Length)
            {
                EquipmentInfo info = new EquipmentInfo(itemIDs[i], GameCenter.inventoryMng.GetNumberByType(itemIDs[i]), EquipmentBelongTo.PREVIEW);
                needs[index].FillInfo(info);
                // Matches the previously chosen feed item by EID to turn its cell's toggle back on
                // and show the exp panel again, which was hidden above.
                if (GameCenter.gemMng.curSelectItem != null && info != null && info.EID == GameCenter.gemMng.curSelectItem.EID)
                {
                    UIToggle toggles = needs[index].GetComponent<UIToggle>();
                    if (toggles != null)
                    {
                        needs[index].GetComponent<UIToggle>().value = true;
                    }
                    if (addGemExp != null)
                    {
                        addGemExp.SetActive(true);
                    }
                }
                index++;
            }
        }
    }

    /// <summary>
    /// 有选中其他的物品清单就做的一些事
    /// </summary>
    /// <param name="_itemUI"></param>
    private void OnSelectItem(ItemUI _itemUI)
    {
        // Stores the clicked cell's item as the feed item that the upgrade buttons send.
        GameCenter.gemMng.curSelectItem = _itemUI.EQInfo;
        if (GameCenter.gemMng.curSelectItem == null)
        {
            Debug.LogError("GameCenter.gemMng.curSelectItem =null");
            return;
        }
        if (addGemExp!=null)
        {
            addGemExp.SetActive(true);
        }
        if (addItemName!=null)
        {
            addItemName.text = GameCenter.gemMng.curSelectItem.ItemName;
        }
        if (addExpLable!=null)
        {
            // The exp shown is the value of the item's first attribute pair, so feed items are
            // expected to have at least one.
            addExpLable.text = GameCenter.gemMng.curSelectItem.AttributePairList[0].value.ToString();
        }
    }
    /// <summary>
    /// Single upgrade needs both a selected gem and a feed item and refuses once LV reaches Maxlv;
    /// it sends the request with a last argument of 0.
    /// </summary>
    private void OnClickGemUpBtn(GameObject obj)
    {
        if (GameCenter.gemMng.curSelectGem == null)
        {
            GameCenter.messageMng.AddClientMsg(308);
            return;
        }
        if (GameCenter.gemMng.curSelectItem != null)
        {
            if (GameCenter.gemMng.curSelectGem.LV < GameCenter.gemMng.curSelectGem.Maxlv)
            {
                GameCenter.gemMng.C2S_GemUp(GameCenter.gemMng.curSelectGem.ID, GameCenter.gemMng.curSelectItem.EID, 0);
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(37);
            }
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(36);
        }        
    }

    /// <summary>
    /// Sends the same request with a last argument of 1; unlike the single upgrade, it does no
    /// max-level check on the client.
    /// </summary>
    private void OnClickGemUpOnceBtn(GameObject obj)
    {
        if (GameCenter.gemMng.curSelectGem != null && GameCenter.gemMng.curSelectItem != null)
        {          
            GameCenter.gemMng.C2S_GemUp(GameCenter.gemMng.curSelectGem.ID, GameCenter.gemMng.curSelectItem.EID, 1);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(36);
        }
    }

}
