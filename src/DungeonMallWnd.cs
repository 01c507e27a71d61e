/*
 * Drives the dungeon shop window: on open it asks mallMng to refresh the mall of type curWndType,
 * and RefreshMallList, subscribed through HandEvent, rebuilds the reusable rows, off-sale notice,
 * refresh timer and currency count when that mall's data arrives. SetBuy, handed to every row as
 * its callback, fills the detail panel and calls RefreshBuyNum to work out the purchase cap maxNum
 * and the balance resourceNum. AddBuyNum and ReduceBuyNum move buyNum within that cap, and SureBuy
 * checks the limit, funds, authority and bag space before a confirmation dialog sends the buy
 * request. Every price shown is costNum × discountRate × discountLimit / 10000 in integer
 * arithmetic.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class DungeonMallWnd: GUIBase {

    // 定义需要的控件
    public UIGrid uiFather;
    public UILabel nameLab;
    public UILabel itemDesLab;
    public UILabel qualityLab;
    public UILabel buyNumLab;
    public UILabel totalPrizeLab;
    public UILabel oriPriceLab;         // 原价数量
    public UISprite oricostIcon;        // 原价货币类型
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

    public UILabel nextRefreshTime;
    public GameObject stopSellLab;
    public UILabel stopLeftTime;
    public UIScrollView scrollView;
    public UILabel timesLab;
    public GameObject label;
    public UILabel allSoldLab;
    public UILabel noLimitLab;
    public UILabel moneyNum;
    public GameObject closeBtn;
    
    /// <summary>
    /// Mall id used both in the refresh request and to filter OnRefreshMallEvent, so only messages
    /// for this mall rebuild the list.
    /// </summary>
    protected MallType curWndType = MallType.DUNGEONMALL;

    protected ItemUI confirmItem;
    /// <summary>
    /// Server state of the selected cell, whose buy_num is the count already bought; it stays null
    /// until SetBuy runs, and RefreshMallList uses that to choose between selecting the first row
    /// and reselecting whichOne.
    /// </summary>
    protected st.net.NetBase.store_cell_info storeInfo;
    /// <summary>
    /// Config of the selected cell (item, price, limits, authority), set in SetBuy and read by
    /// RefreshBuyNum, SureBuy and the quantity buttons.
    /// </summary>
    protected StoreCellRef storeRef;
    /// <summary>
    /// Mall config, assigned only in RefreshMallList; every price formula reads its discountLimit,
    /// so they need a list refresh to have happened first.
    /// </summary>
    protected StoreRef curMallRef;
    //获取最大个数
    protected int maxNum = 0;
    /// <summary>
    /// Quantity in the detail panel; starts at 1, goes back to 1 when a different position is
    /// selected, and is clamped to the remaining limit by RefreshBuyNum.
    /// </summary>
    protected int buyNum = 1;
    /// <summary>
    /// Player's balance in the selected cell's cost currency, recomputed by RefreshBuyNum.
    /// </summary>
    protected int resourceNum;
    protected int curSelect;
    /// <summary>
    /// Position of the selected row, as passed to SetBuy; -1 before any selection.
    /// </summary>
    protected int whichOne = -1;
    public GameObject coin;
    public GameObject onlyOne;
    /// <summary>
    /// Row widgets keyed by list position, created once and reused on later refreshes.
    /// </summary>
    protected Dictionary<int, NormalMallItem> allItems = new Dictionary<int, NormalMallItem>();
    
    
    private void Awake()
    {
        if (refreshBtn != null)
        {
            UIEventListener.Get(refreshBtn.gameObject).onClick = ClickRefresh;
        }
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseWnd;
        }

        mutualExclusion = true;
    }

    private void ShowCoin()
    {
        // Builds a preview item icon under the coin anchor and shrinks it to 60% on x and y.
        ItemUI item = ItemUI.CreatNew(coin.transform, Vector3.zero, Vector3.one, true);
        EquipmentInfo info = new EquipmentInfo(5980, EquipmentBelongTo.PREVIEW);
        item.FillInfoUI(info, true);
        item.transform.localScale = new Vector3(0.6f, 0.6f, 1);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (coin != null)
        {
            ShowCoin();
        }
        // 直接弹出窗口的时候，发送更新礼包消息
        GameCenter.mallMng.C2S_AskRefresh(2007, (int)curWndType);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // Handlers are added on bind and removed with the same delegates on unbind, so repeated
        // open and close do not stack subscriptions.
        if (_bind)
        {
            GameCenter.mallMng.OnRefreshMallEvent += RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefProp;
        }else
        {
            GameCenter.mallMng.OnRefreshMallEvent -= RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefProp;
        }      
    }

    void RefreshMallList(int mallID)
    {
        // The refresh event is shared by every mall, so ids other than this window's are ignored.
        if (mallID != (int)curWndType)
        {
            return;
        }
        MallMngData mallMngData = GameCenter.mallMng.GetMallDicByMallId((int)curWndType);
        // This local StoreRef shadows the StoreCellRef field of the same name; inside this method
        // storeRef means the mall config, which is also kept in curMallRef.
        StoreRef storeRef = ConfigMng.Instance.GetMallRef((int)curWndType);
        curMallRef = storeRef;
        moneyNum.text = GameCenter.inventoryMng.GetNumberByType(curMallRef.mianRes).ToString();

        
        // A first off-time entry of 0 hides the stop-sale notice; otherwise text replacement entry
        // 8 is shown with the first four offTimeList values in place of #0# to #3#.
        if (storeRef.offTimeList[0] == 0)
        {
            stopSellLab.SetActive(false);
        }
        else
        {
            stopSellLab.SetActive(true);
            
            TextReplaceConfigRef config = ConfigMng.Instance.GetTextReplaceConfigRef(8);
            if (config != null)
            {
                stopLeftTime.text = "[b][03f303]" + config.textReplace.Replace("#0#", storeRef.offTimeList[0].ToString()).Replace("#1#", storeRef.offTimeList[1].ToString()).Replace("#2#", storeRef.offTimeList[2].ToString()).Replace("#3#", storeRef.offTimeList[3].ToString()) ;
            }
        }

        // An autoFreshTimes of 0 hides the refresh area; any other value is shown through
        // ToDateTime as the next automatic refresh.
        if (mallMngData.autoFreshTimes == 0)
        {
            if (refreshObj != null) { refreshObj.SetActive(false); }
        }
        else
        {
            if (refreshObj != null) { refreshObj.SetActive(true); }
            if (nextRefreshTime != null)
            {
                nextRefreshTime.text = "[b]" + GameCenter.mallMng.ToDateTime(mallMngData.autoFreshTimes);
            }
        }


        // Every cached row is hidden first; rows at positions beyond the new cell count stay
        // hidden, and the rest are shown again below.
        for (int j = 0; j < allItems.Count; j++)
        {
            if (allItems[j] != null)
            {
                allItems[j].gameObject.SetActive(false);
            }

        }
        int i = 0;
        // Rows are matched to cells by position j: a missing row is created, an existing one is
        // refilled, and SetBuy is registered with index i, which here always equals j.
        for (int j = 0; j < mallMngData.mallCellDic.Count;j++ )
        {
            if (!allItems.ContainsKey(j))
            {
                var obj = NormalMallItem.CreateNew(mallMngData.mallCellDic[j], uiFather.transform);
                obj.SetData(mallMngData.mallCellDic[j], storeRef.discountLimit, i, SetBuy);
                allItems.Add(j, obj);
            }
            else
            {
                allItems[j].SetData(mallMngData.mallCellDic[j], storeRef.discountLimit, i, SetBuy);
            }
            allItems[j].gameObject.SetActive(true);
            i++;
        }
        if (uiFather != null)
        {
            // Lays the grid out again after rows were created or toggled.
            uiFather.Reposition();
        }

        // With nothing selected yet, the first row is sent an OnClick message; otherwise OnClick
        // goes to the row at whichOne, the position last passed to SetBuy.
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

    /// <summary>
    /// Fills the detail panel for the cell at _index: hides the sold-out and no-limit labels, keeps
    /// buyNum only when the same position is chosen again, resolves the cell config, writes name,
    /// description, quality and prices, fills the preview item, then calls RefreshBuyNum and
    /// rebinds the confirm button.
    /// </summary>
    void SetBuy(st.net.NetBase.store_cell_info info, int _index)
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
            var equip = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
            var typeEquip = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
            nameLab.text = "[b]" + equip.ItemStrColor + equip.ItemName;
            // Descriptions store line breaks as a backslash followed by n; these become real CRLF
            // breaks.
            string desc=equip.Description.Replace("\\n", "\r\n");
			itemDesLab.text = "[b]" + desc;

            if (qualityLab != null)
            {
                // For armor and weapons the profession name is prefixed, in the item's quality
                // color when it matches the main player's profession and in red otherwise.
                if (equip.Family == EquipmentFamily.ARMOR|| equip.Family == EquipmentFamily.WEAPON)
                {
                    StringBuilder stb = new StringBuilder();
                    if (equip.NeedProf == GameCenter.curMainPlayer.Prof)
                        stb.Append(equip.ItemStrColor).Append(ConfigMng.Instance.GetPlayerConfig(equip.NeedProf).name).Append(equip.QualityName).Append(equip.FamilyName);
                    else
                        stb.Append("[FF0000]").Append(ConfigMng.Instance.GetPlayerConfig(equip.NeedProf).name).Append(equip.QualityName).Append(equip.FamilyName);
                    qualityLab.text = "[b]" + stb.ToString();
                }
                else
                {
                    qualityLab.text = "[b]" + equip.QualityName + equip.FamilyName;
                }
            }
            buyTypeSpr.spriteName = typeEquip.IconName;
           
            
            //商品价格
            int curPrice = storeRef.costNum;
            // Example: costNum 200, discountRate 80 and discountLimit 100 give 200*80*100/10000 =
            // 160; when rate times limit is 10000 the price equals costNum and the original-price
            // icon is hidden.
            int disPrice = (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000;
            if (curPrice == disPrice)
            {
                oricostIcon.gameObject.SetActive(false);
            }else
            {
                if (oriPriceLab != null)
                {
                    oriPriceLab.text = "[b]" + curPrice;
                }
                if (oricostIcon != null)
                {
                    oricostIcon.spriteName = typeEquip.IconName;
                }
            }

            if (discountLab != null)
            {
                discountLab.text = "[b]" + disPrice;
            }
            if (discountIcon != null)
            {
                discountIcon.spriteName = typeEquip.IconName;
            }

            // The preview item widget is created once and refilled on each selection.
            if (confirmItem == null)
            {
                ItemUI item = ItemUI.CreatNew(itemFather, 1, null);
                confirmItem = item;
            }
            // 赋值说明的数量，总价格是多少
            buyNumLab.text = "[b]" + buyNum.ToString();
            // The total is the per-unit discounted price, already truncated by the integer
            // division, times buyNum, e.g. 160 × 3 = 480.
            totalPrizeLab.text = "[b]" + ((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000 * buyNum);
            confirmItem.FillInfo(equip);

            // 货物是否是只能购买一个的,false默认不是，true的时候就有限购几个。
            
            
                RefreshBuyNum();
            
           
            // Assignment rather than += keeps a single SureBuy handler however often a row is
            // selected.
            UIEventListener.Get(confirmBtn.gameObject).onClick = SureBuy;
        }
    }

    /// <summary>
    /// Updates the limit labels, clamps buyNum, and recomputes resourceNum and maxNum for the
    /// selected cell; it reads storeInfo and storeRef, so it needs SetBuy to have set them.
    /// </summary>
    void RefreshBuyNum()
    {
         // 不只可以买一个的，货物可以不限。
          if (storeRef.Only == false)
          {
                if (onlyOne != null)
                {
                    onlyOne.SetActive(false);
                }
                // 刷新初始购买的数量,判断最大可以买多少货物，根据限购数量
                
                // 无限量购买货物
                if(storeRef.buyLimits == 0)
                {
                    // A buyLimits of 0 means no per-cell limit, so the remaining-count label gives
                    // way to the no-limit label.
                    label.gameObject.SetActive(false);
              
                    noLimitLab.gameObject.SetActive(true);
                }
                else
                {
                    // Remaining is buyLimits minus buy_num; at 0 the sold-out label replaces the
                    // count, otherwise the count is shown and buyNum clamped to it, e.g. limit 5
                    // with 3 bought leaves 2, so a buyNum of 4 becomes 2.
                    label.gameObject.SetActive(true);
                    // 限量购买货物
                    if(storeRef.buyLimits - storeInfo.buy_num == 0)
                    {
                        label.gameObject.SetActive(false);
                        allSoldLab.gameObject.SetActive(true);
                    }
                    else
                    {
                        timesLab.text = "[b][ff1323]" + (storeRef.buyLimits - storeInfo.buy_num).ToString();
                        // 限购的数量如果小于这次购买的量，大的取小的
                        buyNum = (storeRef.buyLimits - storeInfo.buy_num) < buyNum ? (int)(storeRef.buyLimits - storeInfo.buy_num) : buyNum;
                        buyNumLab.text = "[b]" + buyNum.ToString();
                        // Same formula as the other totals: the cost is multiplied in before dividing.
                        totalPrizeLab.text = "[b]" + ((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000 * buyNum);
                    }
                }
          }
          else
          {
                if (onlyOne != null)
                {
                    // One-off cells show the onlyOne marker and hide both limit labels; buyNum and
                    // the totals stay as SetBuy set them.
                    onlyOne.SetActive(true);
                    label.gameObject.SetActive(false);
                    noLimitLab.gameObject.SetActive(false);
                }
          }

            //如果是声望取自己的
          if (storeRef.costType == 5)
          {
              // A costType of 5 counts the balance as the sum of the player's items 2 and 5; any
              // other cost type counts only that item.
              resourceNum = GameCenter.inventoryMng.GetNumberByID(2) + GameCenter.inventoryMng.GetNumberByID(5);
          }
          else
          {
              //云币消耗，或者宝石消耗
              resourceNum = GameCenter.inventoryMng.GetNumberByID(storeRef.costType);
          }
      

        // 无限否则就有限
        if (storeRef.buyLimits == 0)
        {
            // Without a limit, maxNum is how many units the balance covers: 500 at a unit price of
            // 160 gives floor(3.125) = 3.
            maxNum = Mathf.FloorToInt(resourceNum / (float)((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000));
        }
        else
        {
            // With a limit, maxNum is the remaining purchases, whatever the balance.
            maxNum = storeRef.buyLimits - (int)storeInfo.buy_num;
        }
    }

    /// <summary>
    /// Runs the purchase checks in order, each stopping with a client message: limit used up, then
    /// balance or quantity, then authority; only when authority passes does the bag check choose
    /// between a bag-full message and the confirmation dialog.
    /// </summary>
    void SureBuy(GameObject go)
    {
        bool flag = false;
        if (storeRef != null)
        {
            var consume = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
            // 通过解锁表剩余次数为0判断是否限购。
            if (maxNum == 0 && storeRef.buyLimits != 0)
            {
                // 限购数量已够
                GameCenter.messageMng.AddClientMsg(124);
                return;
            }

            // A discounted price of 0 is always affordable.
            int disPrice = (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000;
            // Fails when the balance covers less than one unit or buyNum exceeds maxNum;
            // resourceNum and maxNum are the values last computed by RefreshBuyNum.
            if ((disPrice > 0 && Mathf.FloorToInt(resourceNum / disPrice) == 0) || buyNum > maxNum)
            {
                GameCenter.messageMng.AddClientMsg(12, new string[] { consume.ItemName });
                return;
            }

            // Authority types other than the three listed leave flag false, so nothing further
            // happens.
            switch (storeRef.authorityType)
            {
                case AuthorityType.NO:
                    flag = true;
                    break;
                case AuthorityType.VIP:
                    // VIP and military cells need the player's level to be at least
                    // authorityLevel.
                    if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
                    {
                        GameCenter.messageMng.AddClientMsg(205);
                    }
                    else
                    {
                        flag = true;
                    }
                    break;
                case AuthorityType.MILITARY:
                    if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
                    {
                        GameCenter.messageMng.AddClientMsg(206);
                    }
                    else
                    {
                        flag = true;
                    }
                    break;
            }

            if (flag)
            {

                var EmptyGrid = GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum;
                var equipItemId = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
                // Slots needed round up: 25 units stacking 10 need 3; the bag message appears only
                // when the bag is full and that count exceeds the free slots.
                var nessisaryGrid = Mathf.CeilToInt((float)buyNum / equipItemId.StackMaxCount);

                if (GameCenter.inventoryMng.IsBagFull && nessisaryGrid > EmptyGrid)
                {
                    GameCenter.messageMng.AddClientMsg(18);
                }
                else
                {
                    // The dialog shows the total-price label text and the cost name; on confirm
                    // the buy request goes out for this mall and cell with buyNum, and
                    // RefreshBuyNum recomputes limits from the current storeInfo.
                    GameCenter.messageMng.AddClientMsg(469, new string[] { totalPrizeLab.text, storeRef.costName },
                        (o) =>
                        {
                            GameCenter.mallMng.C2S_BuyItem((int)curWndType, (int)storeInfo.cell_id, buyNum);
                            RefreshBuyNum();
                        },
                        (o) =>
                        {
                            
                        });
                }
            }
        }
    }

    //刷新商品列表
    void ClickRefresh(GameObject go)
    {
        // After the player confirms the cost dialog, the refresh cost is checked against
        // DiamondCount; if it is too high the not-enough message names item 2, otherwise a refresh
        // request is sent for this mall.
        GameCenter.messageMng.AddClientMsg(136, new string[] { curMallRef.refrshCost.ToString() },
            (o) =>
            {
                
                if (curMallRef.refrshCost > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount)
                {
                    GameCenter.messageMng.AddClientMsg(12, new string[] { new EquipmentInfo(2, EquipmentBelongTo.PREVIEW).ItemName });
                }
                else
                {
                    GameCenter.mallMng.C2S_AskRefresh(2008, (int)curWndType);
                }
            },
            (o) =>
            { 
            });
    }

    void CloseWnd(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSTORE);
    }

    // 刷新人物属性变化，响应大号云币变化
    public void RefProp(ActorBaseTag _tag, int _i, bool _a)
    {
        // Any base-property change of the main player refreshes the currency count, whatever the
        // tag.
        MoneyNumChange();
    }

    // 大号云币数量变化
    private void MoneyNumChange()
    {
        // Skipped before the first list refresh, since mianRes comes from curMallRef.
        if (curMallRef != null)
        {
            moneyNum.text = GameCenter.inventoryMng.GetNumberByType(curMallRef.mianRes).ToString();
        }
    }
    

    void OpenAdventureWnd()
    {
        GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER, GUIType.NONE);
        
    }
    // 加10
    public void AddBuyNum()
    {
        // Below maxNum the step is 10 once buyNum is at least 10 and the step fits, otherwise 1:
        // 12 of 30 becomes 22, 25 of 30 becomes 26, 5 becomes 6; at or above maxNum, buyNum is
        // pinned to maxNum, or to 1 when maxNum is 0, and message 166 is shown.
        if (buyNum < maxNum) {
			if (buyNum >= 10 && (buyNum+10) <= maxNum) {
				buyNum = buyNum+10;
			} else {
				buyNum++;
			}
		} else {
            if (maxNum == 0)
            {
                buyNum = 1;
            }
            else
            {
                buyNum = maxNum;
            }
			GameCenter.messageMng.AddClientMsg(166);
		}
        buyNumLab.text = "[b]" + buyNum.ToString();
        totalPrizeLab.text = "[b]" + ((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000 * buyNum);
    }
    // 减1
    public void ReduceBuyNum()
    {
        // The quantity never drops below 1.
        if(buyNum<=1){
			return;
		} else {
			buyNum --;
		}
		buyNumLab.text = "[b]" + buyNum.ToString();
        totalPrizeLab.text = "[b]" + ((storeRef.costNum*storeRef.discountRate * curMallRef.discountLimit) / 10000 * buyNum);
    }
}
