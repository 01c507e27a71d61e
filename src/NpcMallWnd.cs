/*
 * Runs a store window in which the player selects a goods cell, picks a quantity and buys it.
 * OnOpen sends a refresh request for the mall type in curWndType. When mallMng raises
 * OnRefreshMallEvent for that mall, RefreshMallList fills the shutdown notice and countdown,
 * creates or reuses one NormalMallItem per cell, and clicks a cell. Each cell calls back SetBuy,
 * which fills the detail panel and calls RefreshBuyNum to compute the remaining limit, available
 * funds and maxNum. AddBuyNum and ReduceBuyNum then step buyNum. SureBuy checks the limit, funds,
 * authority and bag space before a confirmation whose yes-callback sends the purchase. Every price
 * uses costNum * discountRate * discountLimit / 10000 in integer arithmetic.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;
using System;
using System.Linq;
/// <summary>
/// 商城界面
/// </summary>
public class NpcMallWnd : GUIBase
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
    /// Used as the store id in every request, in config lookups and in the event filter.
    /// </summary>
    protected MallType curWndType = MallType.NPCMALL;
    protected ItemUI confirmItem;
    /// <summary>
    /// Stays null until a cell is first selected. RefreshMallList uses it to decide whether to
    /// select the first cell or to reselect whichOne.
    /// </summary>
    protected st.net.NetBase.store_cell_info storeInfo;
    protected StoreCellRef storeRef;
    protected StoreRef curMallRef;
    /// <summary>
    /// Upper bound for buyNum. RefreshBuyNum sets it to the remaining purchase limit, or, for
    /// unlimited goods, to how many units the player can afford.
    /// </summary>
    protected int maxNum;
    protected int buyNum = 1;
    /// <summary>
    /// Player's holding of the selected item's cost currency, computed in RefreshBuyNum.
    /// </summary>
    protected int resourceNum;
    protected int curSelect;
    protected int whichOne = -1;// 商品选中 
    public GameObject coin;
    public GameObject onlyOne;
    /// <summary>
    /// Keyed by cell position 0..n-1 in mallCellDic, so the index loops below can read allItems[i]
    /// directly.
    /// </summary>
    protected Dictionary<int, NormalMallItem> allItems = new Dictionary<int, NormalMallItem>();

    void Awake()
    {
        if(refreshBtn!= null)
        {
            UIEventListener.Get(refreshBtn.gameObject).onClick = ClickRefresh;
        }
        if(closeBtn!= null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseWnd;
            
        }
         mutualExclusion = true;

    }
    private void ShowCoin()
    {
        ItemUI _item = ItemUI.CreatNew(coin.transform, Vector3.zero, Vector3.one);

        EquipmentInfo equipInfo = new EquipmentInfo(9);
        _item.FillInfoUI(equipInfo);

        _item.transform.localScale = new Vector3(0.6f, 0.6f, 1);
    }
    protected override void OnOpen()
    {
        base.OnOpen();

       
        if(coin!= null)
        {
            ShowCoin();
        }

        // The reply comes back through OnRefreshMallEvent, which HandEvent binds to
        // RefreshMallList.
        GameCenter.mallMng.C2S_AskRefresh(2007, (int)curWndType);

    }

    protected override void OnClose()
    {
        base.OnClose();
       
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.mallMng.OnRefreshMallEvent += RefreshMallList;
            // Any base attribute change of the main player updates the currency balance label.
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefProp;
        }
        else
        {
            GameCenter.mallMng.OnRefreshMallEvent -= RefreshMallList;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefProp;
        }
    }
    private void RefreshMallList(int mallID)
    {
        // The event is shared by every mall, so updates for other mall ids are ignored.
        if (mallID != (int)curWndType)
            return;

        MallMngData mallMngData = GameCenter.mallMng.GetMallDicByMallId((int)curWndType);
        StoreRef temp = ConfigMng.Instance.GetMallRef((int)curWndType);
        curMallRef = temp;
        moneyNum.text =  GameCenter.inventoryMng.GetNumberByID(curMallRef.mianRes).ToString();

       //商店暂停
        if (temp.offTimeList[0] == 0)
        {
            stopSellLab.SetActive(false);
        }
        else
        {
            stopSellLab.SetActive(true);
            TextReplaceConfigRef ref_ = ConfigMng.Instance.GetTextReplaceConfigRef(8);
            if(ref_!=null)
            {
                    string str = ref_.textReplace.Replace("#0#", temp.offTimeList[0].ToString()).Replace("#1#", temp.offTimeList[1].ToString())
                                                        .Replace("#2#", temp.offTimeList[2].ToString()).Replace("#3#",temp.offTimeList[3].ToString());
               
                    stopLeftTime.text ="[b][03f303]"+ str;
            }
         
        }
       //刷新倒计时
        if (mallMngData.autoFreshTimes == 0)
        {
            if(refreshObj!= null)
                refreshObj.SetActive(false);
        }
        else
        {
            if( refreshObj!= null)
                refreshObj.SetActive(true);
            if(nextRefreshTime!= null)
            {
                nextRefreshTime.text ="[b]"+ GameCenter.mallMng.ToDateTime(mallMngData.autoFreshTimes);
            }
            
        }
        //  全部先隐藏
        for (int i=0;i<allItems.Count;i++)
        {
            if(allItems[i]!=null)
                allItems[i].gameObject.SetActive(false);
        }
        int _index = 0;
        // Existing cells are reused and only get new data. Each cell receives the store's
        // discountLimit, its position and SetBuy as its selection callback.
        for (int i = 0; i < mallMngData.mallCellDic.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                NormalMallItem tempItem = NormalMallItem.CreateNew(mallMngData.mallCellDic[i],uiFather.transform);
                tempItem.SetData(mallMngData.mallCellDic[i], temp.discountLimit, _index,SetBuy);
                allItems.Add(i, tempItem);
            }
            else
            {
                allItems[i].SetData(mallMngData.mallCellDic[i], temp.discountLimit,_index,SetBuy);
            }
            allItems[i].gameObject.SetActive(true);
            _index++;
        }

        if(uiFather!= null)
             uiFather.Reposition();

        // Unity's SendMessage calls OnClick on the cell's components. After a refresh this selects
        // cell 0 if nothing was chosen yet, or the previously chosen cell whichOne otherwise.
        if (storeInfo == null)
        {
            if(allItems.Count!=0)
            {
                allItems[0].SendMessage("OnClick", allItems[0]);
            }
        }
        else
        {
            allItems[whichOne].SendMessage("OnClick", allItems[whichOne]);
        }
    }

    private void SetBuy(st.net.NetBase.store_cell_info info,int _index)
    {
        noLimitLab.gameObject.SetActive(false);
        allSoldLab.gameObject.SetActive(false);
        storeInfo = info;
        // Quantity resets to 1 only when a different cell is selected, so reselecting the same
        // cell after a refresh keeps the chosen amount.
        if(whichOne!=_index)
        {
            buyNum = 1;
        }
        whichOne = _index;
        if (storeInfo!=null)
        {
            storeRef = ConfigMng.Instance.GetStoreCellRef((int)info.config_id);
            EquipmentInfo equipInfo = new EquipmentInfo(storeRef.itemId);
            EquipmentInfo equipInfoBuy = new EquipmentInfo(storeRef.costType);
           


            nameLab.text = "[b]" + equipInfo.ItemStrColor + equipInfo.ItemName;
            // Literal backslash-n sequences in the config description become real line breaks.
            string desc = equipInfo.Description.Replace("\\n", "\r\n");

            itemDesLab.text = "[b]" + desc;
            if (qualityLab != null)
            {
                // Armour and weapons show the required profession, in red when it differs from the
                // current player's profession.
                if (equipInfo.Family == EquipmentFamily.ARMOR || equipInfo.Family == EquipmentFamily.WEAPON)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    if (equipInfo.NeedProf == GameCenter.curMainPlayer.Prof)
                    {
                        sb.Append(equipInfo.ItemStrColor).Append(ConfigMng.Instance.GetPlayerConfig(equipInfo.NeedProf).name).Append(equipInfo.QualityName).Append(equipInfo.FamilyName);
                    }
                    else
                    {
                        sb.Append("[FF0000]").Append(ConfigMng.Instance.GetPlayerConfig(equipInfo.NeedProf).name).Append(equipInfo.QualityName).Append(equipInfo.FamilyName);
                    }
                    qualityLab.text = "[b]" + sb.ToString();
                }
                else
                {
                    qualityLab.text = "[b]" + equipInfo.QualityName + equipInfo.FamilyName;
                }
            }
            buyTypeSpr.spriteName = equipInfoBuy.IconName;

            int _originalPrice = storeRef.costNum;//原价
            // Discount example: costNum 200, discountRate 80, discountLimit 100 gives
            // 200*80*100/10000 = 160. Integer division truncates, so 3*33*100/10000 = 9900/10000 =
            // 0.
            int _realPrice = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000; // 现价
            if (_originalPrice == _realPrice)
            {
                oricostIcon.gameObject.SetActive(false);
            }
            else
            {
                if (oriPriceLab!= null)
                {
                    oriPriceLab.text = "[b]" + _originalPrice;
                }
                if (oricostIcon!= null)
                {
                    oricostIcon.spriteName = equipInfoBuy.IconName;
                }
            }

            if (discountLab!= null)
            {
                discountLab.text = "[b]"+_realPrice.ToString();
            }
            if(discountIcon!=null)
                 discountIcon.spriteName = equipInfoBuy.IconName;

            // The preview item is created once and refilled on each later selection.
            if(confirmItem == null)
            {
                ItemUI _item = ItemUI.CreatNew(itemFather);
                confirmItem = _item;
            }

            buyNumLab.text = "[b]" + buyNum.ToString();
            totalPrizeLab.text =  "[b]"+((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000) * buyNum);
            confirmItem.FillInfo(equipInfo);

            RefreshBuyNum();
            // Assigning onClick replaces any earlier handler, so repeated selections leave a
            // single SureBuy binding.
            UIEventListener.Get(confirmBtn.gameObject).onClick = SureBuy;
        }
    }



    // 刷新购买数量
    private void RefreshBuyNum()
    {
        // Goods flagged Only show the onlyOne marker and skip the limit labels.
        if (!storeRef.Only)
        {
            if(onlyOne!=null)
                onlyOne.SetActive(false);
            if (storeRef.buyLimits == 0)  // 无限制购买
            {
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(true);
            }
            else
            {
                label.gameObject.SetActive(true);
                // Remaining = limit minus already bought; when it is 0 the sold-out label replaces
                // the count.
                if ((storeRef.buyLimits-storeInfo.buy_num) == 0)
                {
                    label.gameObject.SetActive(false);
                    allSoldLab.gameObject.SetActive(true);
                }
                else
                {
                    timesLab.text = "[b][ff1323]"+(storeRef.buyLimits- storeInfo.buy_num).ToString();
                    // buyNum is clamped to the remaining count, e.g. limit 5, bought 3, chosen 4
                    // gives 2, and the total is recomputed.
                    buyNum = (storeRef.buyLimits - storeInfo.buy_num) < buyNum ? (int)(storeRef.buyLimits - storeInfo.buy_num) : buyNum;
                    buyNumLab.text = "[b]" + buyNum.ToString();
                    totalPrizeLab.text =  "[b]"+ ((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000) * buyNum).ToString();
                }
            }
        }
        else
        {
            if(onlyOne!=null)
            {
                onlyOne.SetActive(true);
                label.gameObject.SetActive(false);
                noLimitLab.gameObject.SetActive(false);
            }
         
        }
        // Cost type 5 is paid from the combined counts of items 2 and 5. Any other type uses its
        // own item count.
        if (storeRef.costType == 5)
        {
            resourceNum = GameCenter.inventoryMng.GetNumberByID(2)+ GameCenter.inventoryMng.GetNumberByID(5);
        }
        else
        {
            resourceNum = GameCenter.inventoryMng.GetNumberByID(storeRef.costType);
        }
        if (storeRef.buyLimits == 0)  // 不限
        {
            // Unlimited goods cap at what the player can afford: 1000 held at a price of 160 gives
            // floor(6.25) = 6.
            maxNum = Mathf.FloorToInt(resourceNum / (float)(storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000));

        }
        else
        {
            // Limited goods cap at the remaining purchase count, without regard to funds.
            maxNum = (storeRef.buyLimits - (int)storeInfo.buy_num);
        }

    }
    private void SureBuy(GameObject go)
    {
        bool isCanBuy = false;
        if(storeRef!=null)
        {
            EquipmentInfo equipInfoBuy = new EquipmentInfo(storeRef.costType);
            //选择购买数量
            if (maxNum == 0 && storeRef.buyLimits !=0)
            {
                GameCenter.messageMng.AddClientMsg(124);
                return;
            }

            int disPrice = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000;
            // resourceNum / disPrice is integer division, so 150 held at a price of 160 gives 0
            // and blocks the purchase with the currency name. A price of 0 skips the funds test,
            // but buyNum above maxNum still blocks.
            if ((disPrice > 0 && Mathf.FloorToInt(resourceNum / disPrice) == 0) || buyNum > maxNum)
            {
                GameCenter.messageMng.AddClientMsg(12, new string[] { equipInfoBuy.ItemName });
                return;
            }
            // NO is always allowed. VIP and MILITARY require the player's level to be at least
            // authorityLevel. Any other value leaves isCanBuy false, and nothing is shown.
            switch (storeRef.authorityType)
            {
                case AuthorityType.NO:
                    isCanBuy = true;
                    break;
                case AuthorityType.VIP:
                    if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
                    {
                        GameCenter.messageMng.AddClientMsg(205); //  vip等级不足
                    }
                    else
                    {
                        isCanBuy = true;
                    }
                    break;
                case AuthorityType.MILITARY:
                    if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
                    {
                        GameCenter.messageMng.AddClientMsg(206); //  军阶等级不足
                    }
                    else
                    {
                        isCanBuy = true;
                    }
                    break;
            }
            if(isCanBuy)
            {
                int emptyCopacity = GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum; // 还有多少空位
                EquipmentInfo equipInfo = new EquipmentInfo(storeRef.itemId);
                // Slots needed round up: 25 units with stack size 10 need 3 slots. The purchase is
                // blocked only when the bag reports full and needs more slots than are free.
                int needCapacity = Mathf.CeilToInt(buyNum / (float)equipInfo.StackMaxCount); //需要几个空位
                if (GameCenter.inventoryMng.IsBagFull && needCapacity > emptyCopacity)
                {
                    GameCenter.messageMng.AddClientMsg(18);
                    return;
                }
                // The confirmation shows the current total label text and the cost name; sure
                // sends the request and no does nothing.
                GameCenter.messageMng.AddClientMsg(469, new string[] {this.totalPrizeLab.text,storeRef.costName }, sure, no);
            }
        }
    }

    private void sure(object[] a)
    {
        // Sends the cell id and the chosen quantity. RefreshBuyNum then recomputes from storeInfo
        // as it stands, before any server reply.
        GameCenter.mallMng.C2S_BuyItem((int)curWndType, (int)storeInfo.cell_id, buyNum);
        RefreshBuyNum();
    }
    private void no(object[] a)
    {
    }

    private void ClickRefresh(GameObject go)
    {
        // Asks for confirmation showing the refresh cost; sure1 then checks it against the
        // player's diamond count.
        GameCenter.messageMng.AddClientMsg(136,
            new string[] { curMallRef.refrshCost.ToString() },sure1,no1);//RefreshCost
    }
    private void sure1(object[] a)
    {
        if (curMallRef.refrshCost > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount)
        {
            GameCenter.messageMng.AddClientMsg(12,
            new string[] { new EquipmentInfo(2).ItemName });
        }
        else
        {
            // Refresh requests use code 2008, while the one sent on open uses 2007. The reply
            // again arrives through OnRefreshMallEvent.
            GameCenter.mallMng.C2S_AskRefresh(2008, (int)curWndType);
        }
    }
    private void no1(object[] a)
    {

    }


    private void CloseWnd(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.NPCSTORE);
    }


    /// <summary>
    /// The event arguments are ignored; any base update re-reads the balance.
    /// </summary>
    public void RefProp(ActorBaseTag _tag, int _i, bool _a)
    {
        MoneyNumChange();
    }
    private void MoneyNumChange()
    {
        // Before the first mall refresh curMallRef is null, and the label is left untouched.
        if(curMallRef!=null)
        {
            moneyNum.text = GameCenter.inventoryMng.GetNumberByID(curMallRef.mianRes).ToString();
        }
    }

    public void AddBuyNum()
    {
        // At or above the cap, buyNum is set to maxNum, or to 1 when maxNum is 0, and message 166
        // is shown. Below the cap it steps by 10 once at 10 or more if that still fits, else by 1:
        // with max 25, 10 goes to 20, then 20 goes to 21.
        if (buyNum >= maxNum)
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
        else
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
        buyNumLab.text =  "[b]"+buyNum.ToString();  
        totalPrizeLab.text = "[b]"+((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit /10000)*buyNum).ToString();
    }

    public void ReduceBuyNum()
    {
        // Quantity never drops below 1.
        if (buyNum <= 1) return;
        buyNum--;    
        buyNumLab.text =  "[b]"+buyNum.ToString();
        totalPrizeLab.text = "[b]"+((storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000) * buyNum).ToString();
    }
}
