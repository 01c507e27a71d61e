/*
 * Runs a shop window that lists the goods of one mall type and lets the player buy them. OnOpen
 * asks the mall manager for a refresh. RefreshMallList handles the reply: it rebuilds a pooled set
 * of NormalMallItem rows, filtered by the player's profession, and then simulates a click on the
 * previously chosen row or on the first one. A row's click calls SetBuy, which fills the detail
 * panel and calls RefreshBuyNum to set the purchase cap. AddBuyNum and ReduceBuyNum step the count
 * within that cap, and SureBuy checks the cap, funds, permission level and bag space before asking
 * for confirmation and sending the buy request. UpdataMallType has to set the mall type before
 * opening, because refresh events for any other mall are ignored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Window state shared by the methods: storeInfo, storeRef and curMallRef describe the current
/// selection, while buyNum, maxNum and resourceNum carry the purchase count, its cap and the
/// player's funds from SetBuy and RefreshBuyNum into AddBuyNum, ReduceBuyNum and SureBuy.
/// </summary>
public class NomalMallWnd : SubWnd
{
    // Window mall
    public UIGrid uiFather;

    //Necessity setting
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

    //Video setting
    public UIButton advLeftBtn;
    public UIButton advRightBtn;
    public UIButton advBuyBtn;
    public UILabel advDesLab;
    public UISprite advCostSpr;
    public UILabel advCostNum;
    public UIExGrid advUiFather;

    protected ItemUI advItem;

    //荣誉、兵勇专用
    public GameObject[] beanSprBg = new GameObject[5];
    public GameObject[] beanSpr = new GameObject[5];

    //游牧刷新专用
    //Auto refresh time showing
    public UIButton refreshBtn;
    public GameObject refreshObj;
    public UILabel nextRefreshTime;
    //Off-shelf time showing
    public GameObject stopSellLab;
    public UILabel stopLeftTime;

    //Whether scroll
    public UIScrollView scrollView;

    //Limit array
    public UILabel timesLab;
    public GameObject label;

    public UILabel allSoldLab;
    public UILabel noLimitLab;

    //兵勇相关
    public GameObject honorObj;
    public UILabel honorLabel;
    public GameObject jackpotObj;
    public UILabel jackpotLabel;

    /// <summary>
    /// Mall id of the window. It filters OnRefreshMallEvent and is sent with the refresh and buy
    /// requests.
    /// </summary>
    protected MallType curWndType;
    protected ItemUI confirmItem;

    /// <summary>
    /// Server data of the selected row. Null means nothing is selected yet, which makes
    /// RefreshMallList click the first row.
    /// </summary>
    protected NetBase.store_cell_info storeInfo;
    protected StoreCellRef storeRef;
    protected StoreRef curMallRef;

    /// <summary>
    /// Set by RefreshBuyNum: the remaining purchases when the cell has a limit, otherwise how many
    /// units the current funds cover.
    /// </summary>
    protected int maxNum = 0;

    /// <summary>
    /// Starts at 1 and is reset to 1 only when a different row is selected, so re-selecting the
    /// same row after a refresh keeps the count.
    /// </summary>
    protected int buyNum = 1;
    /// <summary>
    /// Currency the player holds, computed in RefreshBuyNum and compared against the price in
    /// SureBuy.
    /// </summary>
    protected int resourceNum = 0;

    protected int curSelect = 0;
    /// <summary>
    /// Display position of the selected row in allItems, or -1 before any selection.
    /// RefreshMallList clicks this position again after a refresh.
    /// </summary>
    protected int whichOne = -1;

    //  时装展示总父节点
    public GameObject honor;
    public GameObject emblem;  // 奖章
    public GameObject onlyOne; // 表示对应的时装或者坐骑唯一

    /// <summary>
    /// Pool of rows keyed by display position 0, 1, 2 and so on. Rows are reused and never removed;
    /// surplus rows are only hidden.
    /// </summary>
    protected Dictionary<int, NormalMallItem> allItems = new Dictionary<int, NormalMallItem> ();

    void Awake()
    {
        // The refresh button is optional, and its handler is wired once per instance in Awake.
        if (refreshBtn != null)
        {
            UIEventListener.Get(refreshBtn.gameObject).onClick = ClickRefresh;
        }
    }

    void ShowHonor()
    {
        // Builds a preview icon for config item 13 under the honor node, shrunk to 60 percent;
        // ShowEmblem does the same for item 18 under the emblem node.
        ItemUI tmpItem = ItemUI.CreatNew(honor.transform, Vector3.zero, Vector3.one, true);
        EquipmentInfo tmpData = new EquipmentInfo(13, EquipmentBelongTo.PREVIEW);
        tmpItem.FillInfoUI(tmpData, true);
        tmpItem.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
    }

    void ShowEmblem()
    {
        ItemUI tmpItem = ItemUI.CreatNew(emblem.transform, Vector3.zero, Vector3.one, true);
        EquipmentInfo tmpData = new EquipmentInfo(18, EquipmentBelongTo.PREVIEW);
        tmpItem.FillInfoUI(tmpData, true);
        tmpItem.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (honor != null)
        {
            ShowHonor();
        }
        if (emblem != null)
        {
            ShowEmblem();
        }
        // The reply to this request arrives through OnRefreshMallEvent, bound in HandEvent, and it
        // is what actually builds the item list.
        GameCenter.mallMng.C2S_AskRefresh(2007, (int)this.curWndType);
        //default set scrollView on the top
        scrollView.ResetPosition();
        // The drag amount is nudged only when the content is taller than the view.
        if (scrollView.shouldMoveVertically)
        {
            scrollView.SetDragAmount(0.03f, 0.001f, false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // Subscribing and unsubscribing mirror each other, so neither handler stays attached to
        // the managers after the window unbinds.
        if (_bind)
        {
            GameCenter.mallMng.OnRefreshMallEvent += RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshHonor;
        }
        else
        {
            GameCenter.mallMng.OnRefreshMallEvent -= RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshHonor;
        }
    }

    public void UpdataMallType(MallType _type)
    {
        curWndType = _type;
		// Clearing the selection makes the next refresh pick the first row instead of reusing a
		// position from another mall's list.
		whichOne = -1;
		storeInfo = null;
		if (honorObj != null)
		{
			honorObj.SetActive(curWndType == MallType.HORNORMALL);
		}
		if (jackpotObj != null)
		{
			jackpotObj.SetActive(curWndType == MallType.JACKPOT);
		}
    }

    private void RefreshMallList(int mallID)
    {
        // Refreshes for other malls are ignored, so a mall type set after the request would drop
        // its reply.
        if (mallID != (int)curWndType)
        {
            return;
        }
        if (honorLabel != null)
        {
            honorLabel.text = "[b]" + GameCenter.mainPlayerMng.MainPlayerInfo.CurHonor;
        }
        if (jackpotLabel != null)
        {
            jackpotLabel.text = "[b]" + GameCenter.mainPlayerMng.MainPlayerInfo.CurEmblem;
        }
        MallMngData mallDic = GameCenter.mallMng.GetMallDicByMallId((int)curWndType);
        StoreRef curMallRef = ConfigMng.Instance.GetMallRef((int)curWndType);
        this.curMallRef = curMallRef;
        // When the first entry is zero, the stop-sale notice is hidden. Otherwise the first four
        // entries fill the #0# to #3# placeholders of text-replace entry 8, so the list needs at
        // least four entries in that case.
        if (curMallRef.offTimeList[0] == 0)
        {
            stopSellLab.SetActive(false);
        }
        else
        {
            stopSellLab.SetActive(true);
            TextReplaceConfigRef offRef = ConfigMng.Instance.GetTextReplaceConfigRef(8);
            if (offRef != null)
            {
                stopLeftTime.text = "[b][03f303]" + offRef.textReplace.Replace("#0#", curMallRef.offTimeList[0].ToString())
                    .Replace("#1#", curMallRef.offTimeList[1].ToString())
                    .Replace("#2#", curMallRef.offTimeList[2].ToString())
                    .Replace("#3#", curMallRef.offTimeList[3].ToString());
            }
        }

        //show or hide auto refresh time show
        if (mallDic.autoFreshTimes == 0 || curMallRef.refreshCostType == 0)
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
                nextRefreshTime.text = "[b]" + GameCenter.mallMng.ToDateTime(mallDic.autoFreshTimes);
            }
        }
        // Every pooled row is hidden first and the visible ones are switched back on below.
        // Indexing by 0..Count-1 works because keys are always added in sequence from 0.
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }
        // nextCreat counts only the rows actually shown, so skipped cells leave no gaps. For
        // example, with cells 0, 1 and 2, where cell 1 belongs to another profession, cells 0 and
        // 2 fill positions 0 and 1.
        int nextCreat = 0;
        for (int i = 0; i < mallDic.mallCellDic.Count; i++)
        {
			StoreCellRef cellRef = ConfigMng.Instance.GetStoreCellRef((int)mallDic.mallCellDic[i].config_id);
			//show accordingly
			if (cellRef.prof != 0 && cellRef.prof != GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
			{
				continue;
			}
			// An existing row at this position is refilled; a new one is created only when the
			// pool is too short.
			if (!allItems.ContainsKey(nextCreat))
			{
				NormalMallItem item = NormalMallItem.CreateNew(mallDic.mallCellDic[i], uiFather.transform);
				item.SetData(mallDic.mallCellDic[i], curMallRef.discountLimit, nextCreat, SetBuy);
				allItems.Add(nextCreat, item);
			}
			else
			{
				allItems[nextCreat].SetData(mallDic.mallCellDic[i], curMallRef.discountLimit, nextCreat, SetBuy);
			}
			allItems[nextCreat].gameObject.SetActive(true);
			nextCreat++;
		}
        // Reposition lays the grid out again after rows were switched on or off.
        if (uiFather != null)
        {
            uiFather.Reposition();
        }
        // Sending OnClick fires the row's listener, which calls SetBuy. The saved position is
        // re-clicked even if the filtered list changed, so a different cell may now sit there.
        // With no rows at all, nothing is selected.
        if (storeInfo == null)
        {
            if (allItems.Count != 0)
            {
                allItems[0].SendMessage("OnClick", allItems[0]);
            }
        }
        else
        {
            allItems[whichOne].SendMessage("OnClick", allItems[whichOne]);
        }
    }

    private void SetBuy(NetBase.store_cell_info info, int _index)
    {
        // Both limit labels are hidden here, and RefreshBuyNum shows the right one again.
        noLimitLab.gameObject.SetActive(false);
        allSoldLab.gameObject.SetActive(false);
        storeInfo = info;
		if (whichOne != _index)
		{
			buyNum = 1;
		}
        whichOne = _index;
        // A null info only clears the selection data and leaves the panel's labels untouched.
        if (storeInfo != null)
        {
            storeRef = ConfigMng.Instance.GetStoreCellRef((int)info.config_id);
            EquipmentInfo tmpItemInfo = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
            EquipmentInfo costInfo = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
            //Show name
            string tmpName = tmpItemInfo.ItemName;
            nameLab.text = "[b]" + tmpItemInfo.ItemStrColor + tmpName; //item name showing
            string tmpDes = tmpItemInfo.Description;
            // Turns literal backslash-n sequences in the description text into real line breaks.
            tmpDes = tmpDes.Replace(@"\n", "\r\n");
            itemDesLab.text = "[b]" + tmpDes;
            if (qualityLab != null)
            //Show quality
            {
                // Armor and weapons also show the required profession's name, in the item's color
                // when it matches the current player and in red otherwise.
                if (tmpItemInfo.Family == EquipmentFamily.ARMOR || tmpItemInfo.Family == EquipmentFamily.WEAPON)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    if (tmpItemInfo.NeedProf == GameCenter.curMainPlayer.Prof)
                    {
                        strBuilder.Append(tmpItemInfo.ItemStrColor).Append(ConfigMng.Instance.GetPlayerConfig(tmpItemInfo.NeedProf).name).Append(tmpItemInfo.QualityName).Append(tmpItemInfo.FamilyName);
                    }
                    else
                    {
                        strBuilder.Append("[FF0000]").Append(ConfigMng.Instance.GetPlayerConfig(tmpItemInfo.NeedProf).name).Append(tmpItemInfo.QualityName).Append(tmpItemInfo.FamilyName);
                    }
                    qualityLab.text = "[b]" + strBuilder.ToString();
                }
                else
                {
                    qualityLab.text = "[b]" + tmpItemInfo.QualityName + tmpItemInfo.FamilyName;
                }
            }
            //Show price
            buyTypeSpr.spriteName = costInfo.IconName;
            // realPrice holds the raw costNum and oriPrice the scaled unit price. When they are
            // equal, the extra price icon is hidden; otherwise oriPriceLab shows costNum.
            // discountLab always shows the scaled price.
            int realPrice = storeRef.costNum;
            // Integer math: discountRate times discountLimit times costNum, then divided by 10000.
            // Example: 80 * 100 * 50 / 10000 = 40.
            // The division truncates only the final unit price.
            int oriPrice = (int)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000);
            if (realPrice == oriPrice)
            {
                oricostIcon.gameObject.SetActive(false);
            }
            else
            {
                if (oriPriceLab != null)
                {
                    oriPriceLab.text = "[b]" + realPrice;
                }
                if (oricostIcon != null)
                {
                    oricostIcon.spriteName = costInfo.IconName;
                }
            }
            if (discountLab != null)
            {
                discountLab.text = "[b]" + oriPrice;
            }
            if (discountIcon != null)
            {
                discountIcon.spriteName = costInfo.IconName;
            }

            //Show before purchase item
            if (confirmItem == null)
            {
                ItemUI confirmUI = ItemUI.CreatNew(itemFather, 1, null);
                confirmItem = confirmUI;
            }
            //Refresh buyNum
            buyNumLab.text = "[b]" + buyNum.ToString();
            // The total is the truncated unit price times buyNum, for example 40 times 3 gives
            // 120. RefreshBuyNum may overwrite it right after.
            totalPrizeLab.text = "[b]" + ((int)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000) * buyNum);
            confirmItem.FillInfo(tmpItemInfo);
            RefreshBuyNum();
            // Assigning onClick replaces the earlier handler, so repeated selections never stack
            // purchase handlers.
            UIEventListener.Get(confirmBtn.gameObject).onClick = SureBuy;
        }
    }

    /// <summary>
    /// Updates the limit labels, clips buyNum to the remaining allowance and sets resourceNum and
    /// maxNum. It reads storeRef, storeInfo and curMallRef, so it must run after SetBuy has filled
    /// them.
    /// </summary>
    private void RefreshBuyNum()
    {
        // Unique items show the onlyOne marker and, only when that marker exists, hide both limit
        // labels.
        if (storeRef.Only == false)
        {
            if (onlyOne != null)
            {
                onlyOne.SetActive(false);
            }
            //Set buy limits array
            if (storeRef.buyLimits == 0)
            {
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(true);
            }
            else
            {
                label.gameObject.SetActive(true);

                // The remaining allowance is buyLimits minus buy_num; zero shows the sold-out
                // label. Otherwise buyNum is clipped, for example a limit of 5 with 3 bought turns
                // a count of 4 into 2.
                if (storeRef.buyLimits - storeInfo.buy_num == 0)
                {
                    label.gameObject.SetActive(false);
                    allSoldLab.gameObject.SetActive(true);
                }
                else
                {
                    timesLab.text = "[b][ff1323]" + (storeRef.buyLimits - storeInfo.buy_num).ToString();
                    buyNum = storeRef.buyLimits - (int)storeInfo.buy_num < buyNum ? (int)(storeRef.buyLimits - storeInfo.buy_num) : buyNum;
                    buyNumLab.text = "[b]" + buyNum.ToString();
                    totalPrizeLab.text = "[b]" + ((int)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000) * buyNum).ToString();
                }
            }
        }
        else
        {
            if (onlyOne != null)
            {
                onlyOne.SetActive(true);
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(false);
            }
        }

        //sum resource and set buyLimit
        if (storeRef.costType == 5) // 代表元宝和绑定元宝都可以
        {
            resourceNum = GameCenter.inventoryMng.GetNumberByID(2) + GameCenter.inventoryMng.GetNumberByID(5);
        }
        else
        {
            resourceNum = GameCenter.inventoryMng.GetNumberByID(storeRef.costType);
        }

        // Without a limit, the cap is the funds divided by the scaled price, floored: 130 held at
        // 40 each gives 3.25, so 3. With a limit, the cap is the remaining allowance, and funds
        // are checked later in SureBuy.
        if (storeRef.buyLimits == 0)
        {
            maxNum = Mathf.FloorToInt(resourceNum / (float)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000));
        }
        else
        {
            maxNum = storeRef.buyLimits - (int)storeInfo.buy_num;
        }
    }

    private void SureBuy(GameObject go)
    {
        bool flag = false;
        if (storeRef != null)
        {
            EquipmentInfo priceItem = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
            //judge limit
            if (maxNum == 0 && storeRef.buyLimits != 0)
            {
                GameCenter.messageMng.AddClientMsg(0x7c, delegate(object[] args) { });
                return;
            }
            //money is not enough
            int disPrice = (int)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000);
            if ((disPrice > 0 && Mathf.FloorToInt(resourceNum / disPrice) == 0) ||
                buyNum > maxNum || disPrice * buyNum > resourceNum)
            {
                // Cost types 2 and 5 get a prompt whose callback opens the recharge screen; other
                // currencies get a message naming the currency.
                if (storeRef.costType == 0x2 || storeRef.costType == 0x5)
                {
                    GameCenter.messageMng.AddClientMsg(137, delegate(object[] args)
                    {//Recharge
						GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, GUIType.NONE);
                    });
                }
                else
                {
                    GameCenter.messageMng.AddClientMsg(0xc, new string[] { priceItem.ItemName });
                }
                return;
            }
            // A NO authority type passes. VIP and MILITARY pass only when the required level is no
            // higher than the player's. Any other value leaves flag false, so nothing is bought.
            switch (storeRef.authorityType)
            {
                case AuthorityType.NO:
                    flag = true;
                    break;
                case AuthorityType.VIP:
                    if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
                    {
                        GameCenter.messageMng.AddClientMsg(0xcd, new string[] { storeRef.authorityLevel.ToString() });
                    }
                    else
                    {
                        flag = true;
                    }
                    break;
                case AuthorityType.MILITARY:
                    if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
                    {
                        GameCenter.messageMng.AddClientMsg(0xce);
                    }
                    else
                    {
                        flag = true;
                    }
                    break;
            }

            if (flag)
            {
                // Stacks needed are rounded up, so 25 units with a stack size of 10 need 3 slots.
                // The purchase is refused only when IsBagFull is set and the needed stacks exceed
                // the empty slots.
                int emptyCount = GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum;
                EquipmentInfo needItem = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
                int needStackCount = (int)Mathf.Ceil(buyNum / (float)needItem.StackMaxCount);
                if (GameCenter.inventoryMng.IsBagFull && needStackCount > emptyCount)
                {
                    GameCenter.messageMng.AddClientMsg(0x12);
                    return;
                }
                // The request is sent only from the confirm callback, which reads curWndType,
                // storeInfo.cell_id and buyNum when the player confirms.
                GameCenter.messageMng.AddClientMsg(0x1d5, new string[] { totalPrizeLab.text, storeRef.costName }, delegate(object[] args)
                {
                    GameCenter.mallMng.C2S_BuyItem((int)this.curWndType, (int)this.storeInfo.cell_id, this.buyNum);
                }, delegate(object[] args) { }
                );
            }
        }
    }

    private void ClickRefresh(GameObject go)
    {
        // The refresh cost is compared with the diamond count. Too few diamonds opens a recharge
        // prompt; otherwise, after confirmation, a request is sent with a different code from the
        // one OnOpen uses.
        if (curMallRef.refrshCost > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount)
        {
            GameCenter.messageMng.AddClientMsg(137, delegate(object[] args)
            {
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, GUIType.NONE);
            });
            return;
        }

        GameCenter.messageMng.AddClientMsg(0x88, new string[] { curMallRef.refrshCost.ToString() }, delegate(object[] args)
        {
            GameCenter.mallMng.C2S_AskRefresh(2008, (int)this.curWndType);
        }, delegate(object[] args) { }
        );
    }

    public void AddBuyNum()
    {
        // Once the count reaches 10 and there is room, it steps by 10, otherwise by 1. With a cap
        // of 25, the count goes 1 to 10 in ones, then to 20, then to 21, because 30 would pass 25.
        if (buyNum < maxNum)
        {
            if (buyNum >= 10 && buyNum + 10 <= maxNum)
            {
                buyNum = buyNum + 10;
            }
            else
            {
                buyNum++;
            }
        }
        else
        {
            // At or above the cap, the count is pinned to the cap, or to 1 when the cap is zero,
            // and a message is shown.
            if (maxNum == 0)
            {
                buyNum = 1;
            }
            else
            {
                buyNum = maxNum;
            }
            GameCenter.messageMng.AddClientMsg(0xA6);
        }
        buyNumLab.text = "[b]" + buyNum.ToString();
        totalPrizeLab.text = "[b]" + ((int)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000) * buyNum).ToString();
    }

    public void ReduceBuyNum()
    {
        // The count never drops below 1.
        if (buyNum <= 1)
        {
            return;
        }
        else
        {
            buyNum--;
        }
        buyNumLab.text = "[b]" + buyNum.ToString();
        totalPrizeLab.text = "[b]" + ((int)((long)storeRef.discountRate * curMallRef.discountLimit * storeRef.costNum / 10000) * buyNum).ToString();
    }

    private void RefreshHonor(ActorBaseTag _tag, int _value, bool _state)
    {
        // Only honor and emblem changes update the labels, and they write the event's value
        // directly instead of re-reading the player info.
        if (_tag != ActorBaseTag.Hornor && _tag != ActorBaseTag.Emblem)
        {
            return;
        }
        if (honorLabel != null && _tag == ActorBaseTag.Hornor)
        {
            honorLabel.text = "[b]" + _value;
        }
        if (jackpotLabel != null && _tag == ActorBaseTag.Emblem)
        {
            jackpotLabel.text = "[b]" + _value;
        }
    }
}

/// <summary>
/// One shop row: SetData fills its name, icon, price, permission badge and discount badge and wires
/// its click to the window's selection callback, and CreateNew builds a row from a prefab.
/// </summary>
public class NormalMallItem : MonoBehaviour
{
    //==================UI Object Reference============

    public UILabel prizeLabel;
    public UIExGrid uiFather;
    public UISprite costIcon;

    public GameObject vipObj;
    public GameObject militaryObj;
    public UILabel vipLvLab;
    public UILabel militaryLab;

    public UILabel nameLab; //for show name

    public GameObject discountObj;
    public UILabel discountNum;

    protected ItemUI itemUI;

    public void SetData(NetBase.store_cell_info _mallData, int _discount, int _index, Action<NetBase.store_cell_info, int> _callback)
    {
        // The row shows the server's buy_price, while the window's detail panel computes its price
        // from the config.
        prizeLabel.text = "[b]" + _mallData.buy_price;
        StoreCellRef currentRef = ConfigMng.Instance.GetStoreCellRef((int)_mallData.config_id);
        if (currentRef == null)
        {
            Debug.Log("-商店格子表没有找到这个_mallData.cell_id---" + _mallData.config_id + "  数据为空");
        }
        // A group count is passed to the item only when it is above 1, otherwise 0.
        int groupNum = (currentRef.groupNum) > 1 ? currentRef.groupNum : 0;
        EquipmentInfo tmpEquip = new EquipmentInfo(currentRef.itemId, groupNum, EquipmentBelongTo.PREVIEW);
        nameLab.text = "[b]" + tmpEquip.ItemName; //item name showing

        if (itemUI == null)
        {
            //Add item
            ItemUI tmpItemUI = ItemUI.CreatNew(uiFather, 1, null);
            tmpItemUI.FillInfo(tmpEquip);
            itemUI = tmpItemUI;
        }
        else
        {
            itemUI.FillInfo(tmpEquip);
        }
        // The icon's collider is switched off on every fill, so the icon itself takes no clicks
        // and selection goes through the row's listener set below.
        itemUI.GetComponent<BoxCollider>().enabled = false;

        // show vip or military level
        vipObj.SetActive(false);
        militaryObj.SetActive(false);
        switch (currentRef.authorityType)
        {
            case AuthorityType.NO:
                break;
            case AuthorityType.VIP:
                if (currentRef.authorityLevel != 0)
                {
                    vipObj.SetActive(true);
                    vipLvLab.text = "[b]" + currentRef.authorityLevel.ToString();
                }
                break;
            case AuthorityType.MILITARY:
                if (currentRef.authorityLevel != 0)
                {
                    militaryObj.SetActive(true);
                    militaryLab.text = "[b]" + currentRef.authorityLevel.ToString();
                }
                break;
        }

        //Set price of item
        EquipmentInfo tmpPrice = new EquipmentInfo(currentRef.costType, EquipmentBelongTo.PREVIEW);
        costIcon.spriteName = tmpPrice.IconName;

        //Set discount
        int realDiscount = _discount * currentRef.discountRate / 1000;
        if (realDiscount == 10)
        {
            discountObj.SetActive(false);
        }
        else
        {
            discountObj.SetActive(true);
            discountNum.text = "[b]" + realDiscount.ToString();
        }

        // Each SetData replaces the listener, so a reused row reports its latest data and position
        // to the callback.
        UIEventListener.Get(this.gameObject).onClick = delegate(GameObject x)
        {
            if (_callback != null)
            {
                _callback(_mallData, _index);
            }
        };
    }

    public static NormalMallItem CreateNew(NetBase.store_cell_info _data, Transform _parent)
    {
        GameObject tmpMall = null;

        //Item instance creatMall bill
        UnityEngine.Object obj = exResources.GetResource(ResourceType.GUI, "Force/Single_bill(c)");
        // The prefab is instantiated under the given parent with local position and scale reset,
        // and the component is added when the prefab lacks it.
        tmpMall = Instantiate(obj) as GameObject;
        obj = null;

        tmpMall.transform.parent = _parent;
        tmpMall.SetActive(true);
        tmpMall.transform.localPosition = Vector3.zero;
        tmpMall.transform.localScale = new Vector3(1f, 1f, 1f);

        NormalMallItem retMonItem = tmpMall.GetComponent<NormalMallItem>();
        if (retMonItem == null)
        {
            retMonItem = tmpMall.AddComponent<NormalMallItem>();
        }
        return retMonItem;
    }
}
