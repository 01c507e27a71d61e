/*
 * Drives the guild store window: on open it asks the mall manager for a refresh, and each time
 * OnRefreshMallEvent fires for this mall type, RefreshMallList rebuilds the item entries from the
 * manager's data and the store config, then selects an entry again. Selecting an entry runs
 * SetBuy, which fills the detail pane and calls RefreshBuyNum to work out the remaining limit, the
 * player's funds and maxNum. AddBuyNum and ReduceBuyNum move buyNum within those bounds. SureBuy
 * checks the limit, funds, authority and bag space before a confirmation dialog sends the
 * purchase. While the window's events are bound, the money label follows player base updates.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SPacket = st.net.NetBase;

public class GuildMallWnd : GUIBase
{
    #region Var
    public UIGrid uiFather;                       //列表
    public UILabel nameLab;                       //名称
    public UILabel itemDesLab;                    //描述
    public UILabel qualityLab;                    //装备品质//itemchuizi
    public UILabel buyNumLab;                     //购买数量
    public UILabel totalPrizeLab;                 //总价
    public UILabel oriPriceLab;                   //原价
    public UISprite oricostIcon;                  //原价货币
    public UILabel discountLab;                   //折扣价格
    public UISprite discountIcon;                 //折扣货币
    public UISprite buyTypeSpr;                   //购买全局货币
    public UIButton confirmBtn;                   //下单确认
    public UIExGrid itemFather;                   //掉落父节点
    public UITexture modelTexture;				  //模型贴图

    public UIButton advLeftBtn;                   // 冒险者前往按钮
    public UIButton advRightBtn;                  // 冒险者购买按钮
    public UIButton advBuyBtn;                    // 冒险者购买按钮

    public UILabel advDesLab;                     // 冒险者功绩描述

    public UISprite advCostSpr;                   // 冒险者功绩类型
    public UILabel advCostNum;                    // 冒险者功绩数量

    public UIExGrid advUiFather;                  // 冒险者功绩父节点

    protected ItemUI advItem = null;               // 冒险者功绩奖励

    public GameObject[] beanSprBg = new GameObject[5]; //红豆名字背景
    public GameObject[] beanSpr = new GameObject[5];   //红豆名字

	public UIButton refreshBtn;                   //商城（玩家定义）刷新
    public GameObject refreshObj;                 //刷新容器

    public UILabel nextRefreshTime;               //下次刷新时间

    public GameObject stopSellLab;                //停售标签
    public UILabel stopLeftTime;                  //剩余暂停时间
	public UIScrollView scrollView;
	public UILabel timesLab;                      //次数
	public GameObject label;                      //已售罄的标签
	public UILabel allSoldLab;                    //文本“已售罄”
	public UILabel noLimitLab;                    //文本“无限量”
	public UILabel moneyNum;                      //货币m_uint
	public GameObject closeBtn;                   //返回按钮
	/// <summary>
	/// Mall whose data this window shows; the refresh requests, purchase requests and the refresh
	/// event filter all use this type.
	/// </summary>
	protected MallType curWndType = MallType.GUILDMALL;
    protected ItemUI confirmItem;                 //待确认购买掉落
	/// <summary>
	/// Server data of the selected entry; it stays null until an entry is selected, and
	/// RefreshMallList uses that to decide whether to pick the first entry.
	/// </summary>
	protected SPacket.store_cell_info storeInfo = null;
    protected StoreCellRef storeRef = null;
    protected StoreRef curMallRef = null;
    /// <summary>
    /// Upper bound for buyNum, recomputed by RefreshBuyNum: the remaining purchases for limited
    /// items, otherwise how many units the player's funds cover.
    /// </summary>
    protected int maxNum = 0;
    /// <summary>
    /// Quantity to buy; it is reset to 1 only when a different entry is selected.
    /// </summary>
    protected int buyNum = 1;
    /// <summary>
    /// Amount of the cost currency the player holds; RefreshBuyNum sets it and SureBuy reads it for
    /// the affordability check.
    /// </summary>
    protected int resourceNum =0;
    protected int curSelect =-1;
	/// <summary>
	/// Index of the selected entry, used as the allItems key when the list is rebuilt; it is -1
	/// before any selection.
	/// </summary>
	protected int whichOne = -1;
    /// <summary>
    /// Entry views keyed by their position in the mall cell list; they are reused across refreshes
    /// and hidden when there are more of them than cells.
    /// </summary>
    protected Dictionary<int, NormalMallItem> allItems = new Dictionary<int, NormalMallItem>();
    #endregion

    #region UnityFunc

    private void Awake()
    {
        if (refreshBtn != null)
            UIEventListener.Get(refreshBtn.gameObject).onClick = ClickRefresh;
		
		if(closeBtn != null)
			UIEventListener.Get(closeBtn).onClick = CloseWnd;

        mutualExclusion = true;
    }
    #endregion

	public GameObject exploit;                    //材料
	public GameObject onlyOne;                    //限购一次
    /// <summary>
    /// Builds a preview of item 20 under the exploit node, shrunk to 0.6 of its size on X and Y.
    /// </summary>
    public void ShowExploit()
    {
		ItemUI view = ItemUI.CreatNew(exploit.transform, Vector3.zero, Vector3.one, true);
		EquipmentInfo info = new EquipmentInfo(20, EquipmentBelongTo.PREVIEW);
        view.FillInfoUI(info, true);
		view.transform.localScale = new Vector3(0.6f,0.6f,1f);
    }
	
    protected override void OnOpen()
    {
        base.OnOpen();

        if (exploit != null)
            ShowExploit();

        // Requests code 2007 for this mall; nothing is listed until the manager raises
        // OnRefreshMallEvent, which HandEvent routes to RefreshMallList.
        GameCenter.mallMng.C2S_AskRefresh(2007, (int)curWndType);
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    /// <summary>
    /// Binds or unbinds the same two handlers, so opening and closing stay symmetrical and the
    /// window stops reacting to these events once unbound.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            //相关改变

            GameCenter.mallMng.OnRefreshMallEvent += RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate +=RefProp;
		}
        else
        {
            //取消

            GameCenter.mallMng.OnRefreshMallEvent -= RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -=RefProp;
		}
    }

    #region Func

    /// <summary>
    /// Ignores which attribute changed and re-reads the money count on any base update.
    /// </summary>
    public void RefProp (ActorBaseTag _tag, int _i, bool _a)
    {
        MoneyNumChange();
    }

    /// <summary>
    /// Does nothing until RefreshMallList has set curMallRef, because the currency id comes from
    /// the store config.
    /// </summary>
    private void MoneyNumChange()
    {
		if(curMallRef != null)
		{
		  moneyNum.text = GameCenter.inventoryMng.GetNumberByID(curMallRef.mianRes).ToString();
		}
    }

    private void RefreshMallList(int mallID)
    {
        // Refresh events for other mall types are ignored.
        if (mallID != (int)curWndType)
            return;

        MallMngData mallDataInfo = GameCenter.mallMng.GetMallDicByMallId((int)curWndType);

        StoreRef storeData = ConfigMng.Instance.GetMallRef((int)curWndType);
        
        curMallRef = storeData;
		
		moneyNum.text = GameCenter.inventoryMng.GetNumberByID(curMallRef.mianRes).ToString();
        // A zero first entry in offTimeList means the store is not paused; otherwise its first
        // four values fill the #0#..#3# placeholders of text config 8 to show the remaining pause
        // time.
        if (storeData.offTimeList[0] == 0)
        {
            stopSellLab.SetActive(false);
        }
        else
        {
            stopSellLab.SetActive(true);
            TextReplaceConfigRef textReplaceRef = ConfigMng.Instance.GetTextReplaceConfigRef(8);
            if (textReplaceRef != null)
                stopLeftTime.text = "[b][03f303]" + textReplaceRef.textReplace.Replace("#0#", storeData.offTimeList[0].ToString())
                        .Replace("#1#", storeData.offTimeList[1].ToString())
                        .Replace("#2#", storeData.offTimeList[2].ToString())
                        .Replace("#3#", storeData.offTimeList[3].ToString());
        }
        
        // The auto refresh area and the next refresh time appear only when autoFreshTimes is
        // nonzero.
        if (mallDataInfo.autoFreshTimes == 0)
        {
            if (refreshObj != null)
                refreshObj.SetActive(false);
        }
        else
        {
            if (refreshObj != null)
                refreshObj.SetActive(true);
            if (nextRefreshTime != null)
                    nextRefreshTime.text = "[b]" + GameCenter.mallMng.ToDateTime(mallDataInfo.autoFreshTimes);
        }


        //初始化商品数据
        for (int i = 0; i < allItems.Count; i++)
        {
            // Every existing entry is hidden first, so entries beyond the new cell count stay
            // hidden; the keys run from 0 without gaps because they are added by index below.
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }
        // j always equals i here and is passed as the entry's index, which SetBuy later stores in
        // whichOne.
        int j = 0; 
		for (int i = 0;i < mallDataInfo.mallCellDic.Count; i++)
		{
			
            // Entries are created only for new positions and existing ones are refilled, so
            // repeated refreshes add no duplicate views.
            if (!allItems.ContainsKey(i))
            {
                NormalMallItem item = NormalMallItem.CreateNew(mallDataInfo.mallCellDic[i],uiFather.transform);
                item.SetData(mallDataInfo.mallCellDic[i], storeData.discountLimit, j,SetBuy);
                allItems.Add(i, item);
			}
			else
			{
                allItems[i].SetData(mallDataInfo.mallCellDic[i], storeData.discountLimit, j,SetBuy);
			}
            allItems[i].gameObject.SetActive(true);
            j++;
		}
        // Repositioning after toggling visibility lets the grid close the gaps left by hidden
        // entries.
        if (uiFather != null)
            uiFather.Reposition();

		// With no earlier selection, entry 0 is clicked to fill the detail pane; otherwise the
		// previously selected index is clicked again, so the pane reflects the new data.
		if(storeInfo == null)
		{
            if (allItems.Count != 0)
               allItems[0].SendMessage("OnClick", allItems[0]);
        }
		else
        {
           allItems[whichOne].SendMessage("OnClick", allItems[whichOne]);
        }
	}

	/// <summary>
	/// Handles the selection of an entry: it stores the entry's server data and index, then fills
	/// the name, description, quality, prices and preview item from the StoreCellRef of its
	/// config_id.
	/// </summary>
	private void SetBuy(SPacket.store_cell_info info,int _index)
	{
		noLimitLab.gameObject.SetActive(false);
		allSoldLab.gameObject.SetActive(false);
		storeInfo = info;
        // Keeps the chosen quantity when the same entry is selected again after a refresh, so only
        // switching entries resets it to 1.
        if (whichOne != _index)
        {
            buyNum = 1;
        }
		whichOne = _index;
		if (storeInfo != null)
        {
            storeRef = ConfigMng.Instance.GetStoreCellRef((int)info.config_id);

            EquipmentInfo clickInfo = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);

            EquipmentInfo info2 = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);

            nameLab.text = "[b]" + clickInfo.ItemStrColor + clickInfo.ItemName;

            // Descriptions from the config contain a literal backslash-n, which is turned into a
            // real line break before display.
            string temp = clickInfo.Description.Replace("\\n", "\r\n");
            itemDesLab.text = "[b]" + temp;

			if (qualityLab != null)
        	{
				// Armor-type items show the required profession, colored red when it differs from
				// the main player's profession.
				if (clickInfo.Family == EquipmentFamily.ARMOR || 
					clickInfo.Family == EquipmentFamily._DEF_)
				{
					StringBuilder strInfo = new StringBuilder();
					if(clickInfo.NeedProf == GameCenter.curMainPlayer.Prof)
					{
						strInfo.Append(clickInfo.ItemStrColor)
								.Append(ConfigMng.Instance.GetPlayerConfig(clickInfo.NeedProf).name)
								.Append(clickInfo.QualityName)
								.Append(clickInfo.FamilyName);
					}
					else
					{
						strInfo.Append("[FF0000]")
								.Append(ConfigMng.Instance.GetPlayerConfig(clickInfo.NeedProf).name)
								.Append(clickInfo.QualityName)
								.Append(clickInfo.FamilyName);
					}
					qualityLab.text = "[b]" + strInfo.ToString();
				}
                else
                {
                    qualityLab.text = "[b]" + clickInfo.QualityName +
                                        clickInfo.FamilyName;
                }
            }

            buyTypeSpr.spriteName = info2.IconName;

			int ori = storeRef.costNum;
        	// Discounted unit price in integer math, with the product of the two rates divided by
        	// 10000. Example: costNum 100, discountRate 80 and discountLimit 100 give 800000/10000
        	// = 80. With both rates at 100 the price equals costNum, and the original price icon
        	// is hidden.
        	int dis = ((storeRef.costNum * storeRef.discountRate)* curMallRef.discountLimit)/10000;
        	if (ori == dis)
        	{
				oricostIcon.gameObject.SetActive(false);
        	}
        	else
        	{
        		if (oriPriceLab != null)
            		oriPriceLab.text = "[b]" + ori;
        
        		if (oricostIcon != null)
            		oricostIcon.spriteName = info2.IconName;
        	}


            if (discountLab != null)
                discountLab.text = "[b]" + dis;

            if (discountIcon != null)
                discountIcon.spriteName = info2.IconName;
            
            // The preview item is created once and refilled on later selections.
            if (confirmItem == null)
            {
                confirmItem = ItemUI.CreatNew(itemFather, 1);
            }

            buyNumLab.text = "[b]" + buyNum.ToString();  
            totalPrizeLab.text = "[b]" + ((storeRef.costNum * storeRef.discountRate)* curMallRef.discountLimit)/10000 * buyNum ;

            confirmItem.FillInfo(clickInfo);
     
            RefreshBuyNum();
            // Assignment replaces any earlier handler, so repeated selections never stack SureBuy
            // calls.
            UIEventListener.Get(confirmBtn.gameObject).onClick = SureBuy;
        }
	}

	/// <summary>
	/// Updates the limit labels and clamps buyNum for the selected entry, then recomputes
	/// resourceNum and maxNum; storeRef, storeInfo and curMallRef must already be set.
	/// </summary>
	private void RefreshBuyNum()
    {
        // Items that can be bought only once show the onlyOne marker instead of the limit or
        // unlimited labels.
        if (!storeRef.Only)
        {
            if (onlyOne != null)
                 onlyOne.SetActive(false);

            // A buyLimits of 0 means the item has no purchase limit.
            if (storeRef.buyLimits == 0)
            {
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(true);
            }
            else
            {
                label.gameObject.SetActive(true);
                // Remaining = buyLimits - buy_num. Zero shows the sold-out text; otherwise buyNum
                // is lowered to the remaining count. Example: limit 5, bought 3 and buyNum 4 give
                // remaining 2 and buyNum 2.
                if (storeRef.buyLimits - storeInfo.buy_num == 0)
                {
                    label.gameObject.SetActive(false);
				    allSoldLab.gameObject.SetActive(true);
                }
                else
                {
                    timesLab.text ="[b][ff1323]"+ (storeRef.buyLimits - storeInfo.buy_num).ToString();
                    buyNum = storeRef.buyLimits - storeInfo.buy_num < buyNum ? (int)(storeRef.buyLimits - storeInfo.buy_num) : buyNum;
                    buyNumLab.text = "[b]" + buyNum.ToString();
                    totalPrizeLab.text = "[b]" + (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum).ToString();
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


        // Cost type 5 counts the holdings of items 2 and 5 together; other types count only their
        // own id.
        if (storeRef.costType==5 )
        {
            resourceNum = GameCenter.inventoryMng.GetNumberByID(2) + GameCenter.inventoryMng.GetNumberByID(5);
        }
        else
        {
            resourceNum = GameCenter.inventoryMng.GetNumberByID(storeRef.costType);
        }  
      

        // For unlimited items maxNum is capped by funds: resourceNum 250 at a unit price of 80
        // gives floor(3.125) = 3. For limited items it is capped at the remaining purchases,
        // whatever the funds.
        if (storeRef.buyLimits == 0)
        {
            maxNum = Mathf.FloorToInt((float)resourceNum / (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000));
        }
        else
        {
            maxNum = (int)(storeRef.buyLimits - storeInfo.buy_num);
        }
    }
	
	/// <summary>
	/// Runs the checks in order and stops at the first failure with a client message: sold out
	/// (124), quantity above maxNum (271), funds below one unit (12, with the currency name), then
	/// VIP or military level against authorityLevel.
	/// </summary>
	private void SureBuy(GameObject go)
    {
		bool sureBuy = false;
		if(storeRef != null)
		{
		EquipmentInfo info2 = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
		if (maxNum == 0 && storeRef.buyLimits != 0)
        {
			GameCenter.messageMng.AddClientMsg(124, delegate(object[] param)
            {
            });
			return;
        }
        if (buyNum > maxNum)
        {
            GameCenter.messageMng.AddClientMsg(271);
            return;
		}
		 int disPrice = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000;
		 if (disPrice > 0 && Mathf.FloorToInt(resourceNum / disPrice) == 0)
        {
            GameCenter.messageMng.AddClientMsg(12, new string[] { info2.ItemName });
			return;
        }
		
		switch(storeRef.authorityType)
		{
			case AuthorityType.NO:
				sureBuy = true;
			break;
			
			case AuthorityType.VIP:
				if(storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
				{
					 GameCenter.messageMng.AddClientMsg(205);
				}
				else
				{
					sureBuy = true;
				}
			break;
			
			case AuthorityType.MILITARY:
				if(storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
				{
					GameCenter.messageMng.AddClientMsg(206);
				}
				else
				{
					sureBuy = true;
				}
			break;
		}
		if(sureBuy == true)
		{
			int curFreeBagNum = 0;
			curFreeBagNum = GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum;
			EquipmentInfo clickInfo = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
			// Slots needed = buyNum divided by the stack size, rounded up: 25 items that stack to
			// 10 need 3 slots. The purchase is refused only when the bag reports full and needs
			// more slots than are free.
			int needBagNum = Mathf.CeilToInt((float)buyNum / clickInfo.StackMaxCount);
			// If the bag check passes, a confirmation dialog shows the total price text and the
			// cost name, and only its confirm callback sends C2S_BuyItem with the mall type, cell
			// id and buyNum.
			if(GameCenter.inventoryMng.IsBagFull && needBagNum> curFreeBagNum )
			{
				GameCenter.messageMng.AddClientMsg(18);
				return;
			}
			else
			GameCenter.messageMng.AddClientMsg(469, new string[] { totalPrizeLab.text, storeRef.costName },
                 delegate(object[] param)
                 {
					//确定购买
                   GameCenter.mallMng.C2S_BuyItem((int)curWndType, (int)storeInfo.cell_id, buyNum);
                   // Recomputes the labels and maxNum right after the purchase request is sent.
                   RefreshBuyNum();
                },
                delegate(object[] param)
                {
                    //不购买
                }
            );
		}
	  }
    }

	/// <summary>
	/// Asks for confirmation with the refresh cost. The diamond count is checked only after the
	/// player confirms, and the paid refresh is requested with code 2008.
	/// </summary>
	private void ClickRefresh(GameObject go)
    {
        GameCenter.messageMng.AddClientMsg(136, new string[] { curMallRef.refrshCost.ToString() }, delegate(object[] param)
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
             delegate(object[] param)
             {
               //不刷新
              }
         );


    }


	/// <summary>
	/// Releases this window and returns to the daily sub page of the guild main window.
	/// </summary>
	private void CloseWnd(GameObject _obj)
	{
		GameCenter.uIMng.ReleaseGUI(GUIType.GUILDSTROE);
        GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN, SubGUIType.GUILDEDAILY);
	}
	
    
    private void OpenAdventureWnd()
    {
        GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER);
    }


	/// <summary>
	/// Steps by 10 once buyNum is at least 10 and the step stays within maxNum, otherwise by 1;
	/// with maxNum 25, 10 goes to 20 and then to 21. At the cap, buyNum is set to maxNum, or to 1
	/// when maxNum is 0, and message 166 is shown.
	/// </summary>
	public void AddBuyNum()
	{
		if(buyNum < maxNum)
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
		// The total uses the same discounted unit price as SetBuy, truncated before it is
		// multiplied by buyNum.
		totalPrizeLab.text = "[b]" + ((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit) / 10000 * buyNum).ToString() ;
	}
	
	/// <summary>
	/// Never goes below 1; at 1 the labels are left unchanged.
	/// </summary>
	public void ReduceBuyNum()
	{
		if(buyNum > 1)
		{
			buyNum--;
			buyNumLab.text = "[b]" + buyNum.ToString();
			totalPrizeLab.text = "[b]" +((storeRef.costNum * storeRef.discountRate* curMallRef.discountLimit)/10000 * buyNum).ToString(); ;
		}
	}

    #endregion
}
