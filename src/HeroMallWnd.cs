/*
 * Shows one store's cell list, a detail and quantity panel for the selected cell, and handles
 * buying and paid refreshing. Opening the window asks the mall manager to refresh curWndType. The
 * manager's OnRefreshMallEvent then calls RefreshMallList, which builds or reuses one
 * NormalMallItem per cell and imitates a tap on a cell so that SetBuy fills the panel. SetBuy
 * stores the selection in storeInfo, storeRef and whichOne. RefreshBuyNum derives maxNum and
 * resourceNum from that selection, and AddBuyNum, ReduceBuyNum and SureBuy rely on those values.
 * SureBuy checks stock, money, authority and bag space before a confirm message whose sure
 * callback sends the purchase.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

public class HeroMallWnd : GUIBase
{
    public UIGrid uiFather;
    public UILabel nameLab;
    public UILabel itemDesLab;
    public UILabel qualityLab;
    public UILabel buyNumLab;
    public UILabel totalPrizeLab;
    public UILabel oriPriceLab;
    public UISprite oricostIcon;
    public UILabel discountLab;
    public UISprite discountIcon;
    public UISprite buyTypeSpr;
    public UIButton confirmBtn;
    public UIExGrid itemFather;
    public UITexture modelTexture;
    public UIButton advLeftBtn;
    public UIButton advRightBtn;
    public UIButton advBuyBtn;
    public UILabel advDesLab;
    public UISprite advCostSpr;
    public UILabel advCostNum;
    public UIExGrid advUiFather;
    protected ItemUI advItem;
    public GameObject[] beanSprBg = new GameObject[5];
    public GameObject[] beanSpr = new GameObject[5];
    public UIButton refreshBtn;
    public GameObject refreshObj;
    public UILabel nextRefreshTime;//下次刷新时间
    public UIScrollView scrollView;
    public UILabel timesLab;
    public GameObject label;
    public UILabel allSoldLab;
    public UILabel noLimitLab;
    public UILabel moneyNum;//金币
    public GameObject stopSellLab;
    public UILabel stopLeftTime;//多久不出售
    /// <summary>
    /// Mall whose data this window shows; also the id compared in RefreshMallList and sent with
    /// every refresh and buy request.
    /// </summary>
    protected MallType curWndType = MallType.HEROMALL;
    protected ItemUI confirmItem;
    protected store_cell_info storeInfo;
    protected StoreCellRef storeRef;
    protected StoreRef curMallRef;
    /// <summary>
    /// Highest quantity allowed for the selected cell, set by RefreshBuyNum: remaining stock when
    /// the cell has a limit, otherwise how many units resourceNum can pay for.
    /// </summary>
    protected int maxNum = 0;
    /// <summary>
    /// Chosen quantity; reset to 1 when a different cell is selected and lowered to the remaining
    /// stock in RefreshBuyNum.
    /// </summary>
    protected int buyNum = 1;
    protected int resourceNum = 0;
    protected int curSelect = 0;
    /// <summary>
    /// Index of the selected cell, -1 before any selection; RefreshMallList selects it again after
    /// each refresh.
    /// </summary>
    protected int whichOne = -1;
    public GameObject soul;
    public GameObject onlyOne;
    /// <summary>
    /// Cell views keyed by their position in mallCellDic; entries are reused across refreshes and
    /// only hidden, not removed, when the list shrinks.
    /// </summary>
    protected Dictionary<int, NormalMallItem> allItems = new Dictionary<int, NormalMallItem>();

    private void Awake()
    {
        if (refreshBtn != null)
        {
            UIEventListener.Get(refreshBtn.gameObject).onClick = ClickRefresh;
        }
        mutualExclusion = true;
    }

    public void ShowSoul()
    {
        // Builds a preview icon under soul for a fixed item, then shrinks it to 0.6 on x and y.
        ItemUI mIcon = ItemUI.CreatNew(soul.transform, Vector3.zero, Vector3.one,true);
        EquipmentInfo equipment = new EquipmentInfo(15,EquipmentBelongTo.PREVIEW);
        mIcon.FillInfoUI(equipment,true);
        mIcon.transform.localScale = new Vector3(0.6f,0.6f,1f);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (soul != null)
        {
            ShowSoul();
        }
        // The list is not drawn here; the reply reaches RefreshMallList through
        // OnRefreshMallEvent, so drawing waits until the manager raises that event for this mall.
        GameCenter.mallMng.C2S_AskRefresh(2007, (int)curWndType);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // Binding and unbinding are kept paired, so the window stops reacting to mall and backpack
        // changes once it is unbound.
        if (_bind)
        {
            GameCenter.mallMng.OnRefreshMallEvent += RefreshMallList;
            GameCenter.inventoryMng.OnBackpackUpdate += MoneyNumChange;//背包值改变,人民币改变，金币变化
        }
        else
        {
            GameCenter.mallMng.OnRefreshMallEvent -= RefreshMallList;
            GameCenter.inventoryMng.OnBackpackUpdate -= MoneyNumChange;
        }
    }

    //刷新商城物品列表
    void RefreshMallList(int mallID)
    {
        // The event is raised for any mall, so refreshes of other malls are ignored here.
        if (mallID != (int)curWndType)
            return;
        MallMngData data = GameCenter.mallMng.GetMallDicByMallId((int)curWndType);
        StoreRef mallRef = ConfigMng.Instance.GetMallRef((int)curWndType);
        curMallRef = mallRef;
        // Shows how much of the store's main resource the player holds; MoneyNumChange keeps it
        // current afterwards.
        moneyNum.text = GameCenter.inventoryMng.GetNumberByType(curMallRef.mianRes).ToString();

        // An offTimeList whose first entry is 0 hides the off-sale notice; otherwise the first
        // four entries fill placeholders #0# to #3# of replace text 8, so the list needs at least
        // four entries.
        if (mallRef.offTimeList[0] == 0)
        {
            stopSellLab.SetActive(false);
        }
        else
        {
            stopSellLab.SetActive(true);
            TextReplaceConfigRef time = ConfigMng.Instance.GetTextReplaceConfigRef(8);//间断$XX$时段不出售
            if (time != null)
                stopLeftTime.text = "[b][03f303]" + time.textReplace.Replace("#0#", mallRef.offTimeList[0].ToString()).Replace("#1#", mallRef.offTimeList[1].ToString()).Replace("#2#",
                                                                mallRef.offTimeList[2].ToString()).Replace("#3#", mallRef.offTimeList[3].ToString());
        }
        // An autoFreshTimes of 0 hides the refresh area; any other value is shown as a date
        // through ToDateTime.
        if (data.autoFreshTimes == 0)
        {
            if (refreshObj != null)
            {
                refreshObj.SetActive(false);
            }
        }
        else
        {
            if (refreshObj != null)
            {
                refreshObj.SetActive(true);
            }
            if (nextRefreshTime != null)
            {
                nextRefreshTime.text = "[b]" + GameCenter.mallMng.ToDateTime(data.autoFreshTimes);
            }
        }
        // Hides every existing cell first, so cells beyond the new count stay hidden. Indexing by
        // 0 to Count-1 works because keys are only ever added in that order below.
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }
        int j = 0;
        // A cell view is created the first time an index appears and refreshed in place
        // afterwards; j is the display index passed to SetData and equals i here.
        for (int i = 0; i < data.mallCellDic.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                NormalMallItem icon = NormalMallItem.CreateNew(data.mallCellDic[i], uiFather.transform);

                icon.SetData(data.mallCellDic[i], mallRef.discountLimit, j, SetBuy);
                allItems.Add(i, icon);
            }
            else
            {
                allItems[i].SetData(data.mallCellDic[i], mallRef.discountLimit, j, SetBuy);
            }
            allItems[i].gameObject.SetActive(true);
            j++;
        }
        if (uiFather != null)
        {
            uiFather.Reposition();
        }
        // With no earlier selection, or when that index is past the new list, the first cell is
        // selected. Otherwise the last selected index is selected again.
        if (storeInfo == null || whichOne >= data.mallCellDic.Count)
        {
            // An empty list selects nothing and leaves the detail panel as it was.
            if (data.mallCellDic.Count != 0)
            {
                // SendMessage calls an OnClick method on the cell's components by name, imitating
                // a tap on that cell.
                allItems[0].SendMessage("OnClick", allItems[0]);
            }
        }
        else
        {
            allItems[whichOne].SendMessage("OnClick", allItems[whichOne]);
        }
    }

    /// <summary>
    /// Callback handed to every cell through SetData; it receives the cell data and index and fills
    /// the detail panel. Picking a different index resets the quantity to 1, while the same index
    /// after a refresh keeps it.
    /// </summary>
    void SetBuy(store_cell_info info, int _index)
    {
        noLimitLab.gameObject.SetActive(false);
        allSoldLab.gameObject.SetActive(false);
        storeInfo = info;
        if (whichOne != _index)
        {
            buyNum = 1;
        }
        whichOne = _index;
        if (storeInfo != null)
        {
            storeRef = ConfigMng.Instance.GetStoreCellRef((int)info.config_id);
            EquipmentInfo itemEquipment = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
            EquipmentInfo costEquipment = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
            nameLab.text = "[b]" + itemEquipment.ItemStrColor + itemEquipment.ItemName;
            // Config descriptions hold a literal backslash followed by n; these become real line
            // breaks.
            string des = itemEquipment.Description.Replace("\\n", "\r\n");
            itemDesLab.text = "[b]" + des;
            if (qualityLab != null)
            {
                // For armor or items without a family, the profession name is added, in the item
                // colour when it matches the player's profession and in red otherwise.
                if (itemEquipment.Family == EquipmentFamily.ARMOR || itemEquipment.Family == EquipmentFamily.NONE)
                { 
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                    if (itemEquipment.NeedProf == GameCenter.curMainPlayer.Prof)
                    {
                        strBuilder.Append(itemEquipment.ItemStrColor).Append(ConfigMng.Instance.GetPlayerConfig(itemEquipment.NeedProf).name).Append(itemEquipment.QualityName).Append(itemEquipment.FamilyName);
                    }
                    else
                    {
                        strBuilder.Append("[FF0000]").Append(ConfigMng.Instance.GetPlayerConfig(itemEquipment.NeedProf).name).Append(itemEquipment.QualityName).Append(itemEquipment.FamilyName);
                    }
                    qualityLab.text = "[b]" + strBuilder.ToString();
                }
                else
                {
                    qualityLab.text = "[b]" + itemEquipment.QualityName + itemEquipment.FamilyName;
                }
            }
            buyTypeSpr.spriteName = costEquipment.IconName;

            int oricost = storeRef.costNum;
            // Discounted unit price in integer arithmetic: costNum times discountRate times the
            // mall's discountLimit, over 10000. For example 200 * 80 * 100 / 10000 = 160; with
            // both rates at 100 the price equals costNum and the original-price icon is hidden.
            int discount = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000;
            if (oricost == discount)
            {
                oricostIcon.gameObject.SetActive(false);
            }
            else
            {
                if (oriPriceLab != null)
                {
                    oriPriceLab.text = "[b]" + oricost;
                }
                if (oricostIcon != null)
                {
                    oricostIcon.spriteName = costEquipment.IconName;
                }
            }
            if (discountLab != null)
            {
                discountLab.text = "[b]" + discount;
            }
            if (discountIcon != null)
            {
                discountIcon.spriteName = costEquipment.IconName;
            }
            // The preview item is created once and refilled on later selections.
            if (confirmItem == null)
            {
                ItemUI mIcon = ItemUI.CreatNew(itemFather, 1, null);
                confirmItem = mIcon;
            }
            buyNumLab.text = "[b]" + buyNum;
            // The total repeats the truncated unit price before multiplying by buyNum, so rounding
            // happens per unit: 3 * 50 * 100 / 10000 gives 1, and 4 units cost 4.
            totalPrizeLab.text = "[b]" + storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum;
            confirmItem.FillInfo(itemEquipment);
            // RefreshBuyNum may lower buyNum to the remaining stock and rewrites both labels.
            RefreshBuyNum();

            // Assigning onClick replaces the previous handler, so repeated selections do not stack
            // buy handlers.
            UIEventListener.Get(confirmBtn.gameObject).onClick = SureBuy;
        }
    }

    /// <summary>
    /// Shows the limit state of the selected cell and sets resourceNum and maxNum; it needs
    /// storeRef and storeInfo set by SetBuy.
    /// </summary>
    void RefreshBuyNum()
    {
        if (!storeRef.Only)
        {
            if (onlyOne != null)
            {
                onlyOne.SetActive(false);
            }
            // A buyLimits of 0 is treated as unlimited.
            if (storeRef.buyLimits == 0)
            {
                //0表示无限购
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(true);
            }
            else
            {
                label.gameObject.SetActive(true);
                // Remaining stock is buyLimits minus buy_num; at 0 the sold-out label replaces the
                // count.
                if (storeRef.buyLimits - storeInfo.buy_num == 0)
                {
                    label.gameObject.SetActive(false);
                    allSoldLab.gameObject.SetActive(true);
                }
                else
                {
                    timesLab.text = "[b][ff1323]" + (storeRef.buyLimits - storeInfo.buy_num);
                    // Clamps the quantity to what is left: with 3 left and buyNum 5, buyNum
                    // becomes 3.
                    buyNum = ((storeRef.buyLimits - storeInfo.buy_num) < buyNum) ? (int)(storeRef.buyLimits - storeInfo.buy_num) : buyNum;
                    buyNumLab.text = "[b]" + buyNum;
                    totalPrizeLab.text = "[b]" + storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum;
                }
            }
        }
        else {
            if (onlyOne != null)
            {
                onlyOne.SetActive(true);
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(false);
            }
        }
        // Cost type 5 is paid from the combined holdings of ids 2 and 5; any other type only from
        // its own id.
        if (storeRef.costType == 5)
            resourceNum = GameCenter.inventoryMng.GetNumberByID(2) + GameCenter.inventoryMng.GetNumberByID(5);
        else
            resourceNum = GameCenter.inventoryMng.GetNumberByID(storeRef.costType);

        // Unlimited cells cap by what the player can afford: 950 held at unit price 160 gives
        // floor(5.94) = 5. Limited cells cap by remaining stock only, and money is checked in
        // SureBuy.
        if (storeRef.buyLimits == 0)
            maxNum = Mathf.FloorToInt(resourceNum / (float)(storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000));
        else
            maxNum = storeRef.buyLimits - (int)storeInfo.buy_num;
    }

    /// <summary>
    /// Runs its checks in order: stock left, affordability and quantity, authority level, bag
    /// space, then confirmation. Each failed check shows a client message and stops.
    /// </summary>
    void SureBuy(GameObject go)
    {
		bool validateResult = false;
		if (storeRef == null)
			return;
		// Built from the cost type, so message 12 names the currency that is short.
		EquipmentInfo itemEquipment = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
        if (maxNum == 0 && storeRef.buyLimits != 0)
        {
            GameCenter.messageMng.AddClientMsg(124);
            return;
        }
        // Rejects when the player cannot afford even one item, or when the chosen quantity is
        // above maxNum. A unit price of 0 is always affordable.
        int disPrice = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000;
        // resourceNum / disPrice is integer division, so 150 held at price 160 gives 0 and is
        // rejected.
        if ((disPrice > 0 && Mathf.FloorToInt(resourceNum / disPrice) == 0) || buyNum > maxNum)
        {
            GameCenter.messageMng.AddClientMsg(12, new string[] { itemEquipment.ItemName });
            return;
        }
			
		// An authority type not listed here leaves validateResult false, so the purchase stops
		// with no message.
		switch (storeRef.authorityType)
		{
		case AuthorityType.NO:
			validateResult = true;
			break;
		case AuthorityType.VIP:
			if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
			{
				GameCenter.messageMng.AddClientMsg(205);
			}
			else
			{
				validateResult = true;
			}
			break;
		case AuthorityType.MILITARY:
			if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
			{
				GameCenter.messageMng.AddClientMsg(206);
			}
			else
			{
				validateResult = true;
			}
			break;
		}
		if (validateResult)
		{
            // Free slots are total minus used; slots needed are the quantity over stack size
            // rounded up, so 25 at stack 10 needs 3. The purchase is blocked only when the bag
            // also reports full.
            int padd = GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum;
            EquipmentInfo item = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
            int need = Mathf.CeilToInt(buyNum / (float)item.StackMaxCount);
            if (GameCenter.inventoryMng.IsBagFull && need > padd)
            {
                GameCenter.messageMng.AddClientMsg(18);
                return;
            }
            // Message 469 shows the total label and cost name; MessSure sends the purchase only if
            // the player confirms.
            GameCenter.messageMng.AddClientMsg(469, new string[2] { totalPrizeLab.text, storeRef.costName }, MessSure, MessCace);
		}
    }

    void MessSure(params object[] a)
    {
        // Buys by the cell id in storeInfo; RefreshBuyNum then runs at once on local data, before
        // the server replies.
        GameCenter.mallMng.C2S_BuyItem((int)curWndType, (int)storeInfo.cell_id, buyNum);
        RefreshBuyNum();
    }

    void MessCace(params object[] a)
    {

    }
    //点击刷新按钮
    void ClickRefresh(GameObject go)
    {
        // Shows the refresh cost; the refresh request is sent only from MessRefresh after the
        // player confirms.
        GameCenter.messageMng.AddClientMsg(136, new string[] { curMallRef.refrshCost.ToString() }, MessRefresh, MessCace);
    }
    //二级确定框
    void MessRefresh(params object[] a)
    {
        // The refresh cost is compared with DiamondCount; the shortage message names the item
        // built from id 2.
        if (curMallRef.refrshCost > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount)
        {
            GameCenter.messageMng.AddClientMsg(12, new string[] { new EquipmentInfo(2, EquipmentBelongTo.PREVIEW).ItemName });
        }
        else
        {
            // The new list arrives through the same OnRefreshMallEvent path as the request made on
            // open.
            GameCenter.mallMng.C2S_AskRefresh(2008, (int)curWndType);
        }

    }

    //背包商品改变
    void MoneyNumChange()
    {
        // Raised by OnBackpackUpdate; reads curMallRef, which is set only after RefreshMallList
        // has run.
        moneyNum.text = GameCenter.inventoryMng.GetNumberByType(curMallRef.mianRes).ToString();
    }

    private void OpenAdventureWnd()
    {
        GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER, GUIType.NONE);
    }

    /// <summary>
    /// Steps by 10 once buyNum is at least 10 and 10 more still fits maxNum, otherwise by 1. With
    /// maxNum 25, 9 goes to 10, 10 to 20, and 20 to 21 since 30 exceeds 25. At or above maxNum it
    /// clamps to maxNum, or to 1 when maxNum is 0, and shows message 166.
    /// </summary>
    public void AddBuyNum()
    {
        if (buyNum < maxNum)
        {
            if (!(buyNum < 10 || (buyNum + 10) > maxNum))
                buyNum = buyNum + 10;
            else
                buyNum++;
        }
        else
        {
            if (maxNum == 0)
                buyNum = 1;
            else
                buyNum = maxNum;
            GameCenter.messageMng.AddClientMsg(166);
        }
        buyNumLab.text = "[b]" + buyNum;
        totalPrizeLab.text = "[b]" + storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum;
    }

    public void ReduceBuyNum()
    {
        // The quantity never goes below 1.
        if (buyNum <= 1)
            return;
        buyNum--;
        buyNumLab.text = "[b]" + buyNum;
        totalPrizeLab.text = "[b]" + storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum;
    }
}
