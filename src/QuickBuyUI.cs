/*
 * Shows a quick-buy confirmation for a list of equipment entries. Refresh fills the item container
 * and the fee and bound-diamond labels, and ClickQuickBuy sends that same list to the inventory
 * manager unless the bag is full, then hides the panel. The list lives only while the panel is
 * enabled, so Refresh must run after each enable for a purchase to carry the entries shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuickBuyUI : MonoBehaviour {

    public ItemUIContainer container;
    public UILabel feeLabel;
    public UILabel bindDiamondLabel;
    public UILabel diamondLabel;
    public UIToggle toggle;
    protected List<EquipmentInfo> infoList;

    private void Awake()
    {
        
    }

    void OnEnable()
    {
        // A fresh empty list per enable means a purchase before Refresh asks for nothing.
        infoList = new List<EquipmentInfo>();
        toggle.value = false;
    }

    void OnDisable()
    {
        infoList = null;
    }

    void Refresh()
    {
        
    }

    public void Refresh(List<EquipmentInfo> _infoList)
    {
        infoList = _infoList;
        int dig = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDig = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        
        container.RefreshItems(_infoList,_infoList.Count, _infoList.Count);
        int fee = 0;
        // Fee sums unit quick-buy price times stack count: entries 5×3 and 10×1 give 25.
        for (int i = 0; i < _infoList.Count; i++)
            fee += _infoList[i].QuickBuy *_infoList[i].StackCurCount;
        feeLabel.text = fee.ToString();
        
        bindDiamondLabel.text = bindDig.ToString();
    }

    public void ClickQuickBuy()
    {
        if (!GameCenter.inventoryMng.IsBagFull)
        {
            GameCenter.inventoryMng.C2S_AskQuickBuy(infoList);
        }    
        else
        {
            GameCenter.messageMng.AddClientMsg(18);
        }
        // Runs in both branches, so a full bag shows the message and still closes the panel.
        CloseUI();
    }

    public void SetNoTip(UIToggle _toggle)
    {
        // The flag is inverted: a checked toggle turns the prompt off.
        bool isTrue = _toggle.value;
        GameCenter.inventoryMng.SetIsNeedTipWhenQuickBuy(!isTrue);
    }

    public void SetQuickBuyreminder(UIToggle _toggle)
    {
        bool isTrue = _toggle.value;
        GameCenter.inventoryMng.QuickBuyreminder = !isTrue;
    }

    public void CloseUI()
    {
        this.gameObject.SetActive(false);
    }
}
