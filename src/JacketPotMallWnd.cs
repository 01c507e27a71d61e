/*
 * Shows a shop window for one mall type (the jackpot mall from Awake), lists that mall's store
 * cells, and lets the player pick a cell, set a quantity and confirm a purchase. OnOpen asks the
 * server for the mall data, and the mall manager's refresh event drives RefreshMallList, which
 * reuses or creates NormalMallItem rows and re-selects a row. SetBuy is the callback handed to
 * every row; it fills the detail panel and then calls RefreshBuyNum, whose resourceNum and maxNum
 * are read later by AddBuyNum, ReduceBuyNum and SureBuy. Every price is costNum * discountRate *
 * discountLimit / 10000 in integer math.
 */
using UnityEngine;
using st.net.NetBase;
using System.Text;

public class JacketPotMallWnd : GUIBase {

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
	public UILabel allSoldLab;//已售完Lab
	public UILabel noLimitLab;//不限购Lab

	public GameObject honorObj;
	public UILabel honorLabel;

	public GameObject jackpotObj;
	public UILabel jackpotLabel;

	/// <summary>
	/// Mall id, cast to int for every server request and used to ignore refresh events for other
	/// malls.
	/// </summary>
	protected MallType curWndType;

	protected ItemUI confirmItem = null;
	
	/// <summary>
	/// Cell chosen by the last SetBuy call; null means nothing is selected yet, so the next list
	/// refresh selects the first row.
	/// </summary>
	protected store_cell_info storeInfo = null;
	protected StoreCellRef storeRef;

	protected StoreRef curMallRef;
	
	/// <summary>
	/// Upper bound for buyNum, set by RefreshBuyNum: either the remaining purchase allowance or how
	/// many units the held currency covers.
	/// </summary>
	protected int maxNum = 0;
	protected int buyNum = 1;
	protected int resourceNum = 0;
	
	protected int curSelect = 0;
	/// <summary>
	/// Key in allItems of the selected row, or -1 when none is selected.
	/// </summary>
	protected int whichOne = -1;

	public GameObject honor;
	public GameObject emblem;
	
	public GameObject onlyOne;//只能买一份

	/// <summary>
	/// Rows keyed by display index 0..n-1 over the cells that pass the profession filter; rows are
	/// kept across refreshes and only hidden when unused.
	/// </summary>
	protected System.Collections.Generic.Dictionary<int ,NormalMallItem> allItems = new System.Collections.Generic.Dictionary<int, NormalMallItem>();
	
	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
		mutualExclusion = true;

		// Runs before OnOpen, so the refresh request sent there already targets this mall.
		this.UpdataMallType(MallType.JACKPOT);
		if(refreshBtn != null)
			UIEventListener.Get(refreshBtn.gameObject).onClick = ClickRefresh;

	}

	private void ShowHonor()
	{
		// Adds a preview icon of item 13 under the honor node at 60% scale; OnOpen calls this on
		// every open.
		ItemUI item = ItemUI.CreatNew(honor.transform, Vector3.zero, Vector3.one, true);
		EquipmentInfo equip = new EquipmentInfo(13, EquipmentBelongTo.PREVIEW);
		item.FillInfoUI(equip, true);
		item.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
	}

	private void ShowEmblem()
	{
		ItemUI item = ItemUI.CreatNew(emblem.transform, Vector3.zero, Vector3.one, true);
		EquipmentInfo equip = new EquipmentInfo(18, EquipmentBelongTo.PREVIEW);
		item.FillInfoUI(equip, true);
		item.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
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
		// The reply arrives through OnRefreshMallEvent and is handled in RefreshMallList.
		GameCenter.mallMng.C2S_AskRefresh((int)NetWorkPromptTag._C2SAskRefresh, (int)curWndType);
		scrollView.ResetPosition();
		if (scrollView.shouldMoveVertically)
		{
			scrollView.SetDragAmount(0.03f, 0.001f, false);
		}
		
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	/// <summary>
	/// 绑定/解除绑定事件
	/// </summary>
	/// <param name="_bind">是 绑定/解除绑定</param>
	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			// Removal below works with a fresh delegate instance because delegates compare equal
			// when target and method match.
			GameCenter.mallMng.OnRefreshMallEvent += new System.Action<int>(RefreshMallList);
			GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += new System.Action<ActorBaseTag, int, bool>(RefreshHonor);
		}
		else
		{
			GameCenter.mallMng.OnRefreshMallEvent -= new System.Action<int>(RefreshMallList);
			GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= new System.Action<ActorBaseTag, int, bool>(RefreshHonor);
		}
	}
	
	
	
	/// <summary>
	/// Clears the selection so the next refresh starts from the first row, and shows only the
	/// currency panel that matches the type.
	/// </summary>
	public void UpdataMallType(MallType _type)
    {
		curWndType = _type;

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
        // The refresh event is shared by all malls, so data for any other mall id is ignored.
        if(mallID != (int)curWndType)
        {
            return;
        }
		if (honorLabel != null)
		{
			// Sets the currency totals on every refresh; RefreshHonor keeps them current in
			// between.
			honorLabel.text = "[b]" + GameCenter.mainPlayerMng.MainPlayerInfo.CurHonor;
		}
		if (jackpotLabel != null)
		{
			jackpotLabel.text = "[b]" + GameCenter.mainPlayerMng.MainPlayerInfo.CurEmblem;
		}
        MallMngData mallData = GameCenter.mallMng.GetMallDicByMallId((int)curWndType);
        StoreRef tmpRef = ConfigMng.Instance.GetMallRef((int)curWndType);
		curMallRef = tmpRef;

		// A first offTimeList entry of 0 means no stop-sale countdown. Otherwise placeholders #0#
		// to #3# take the first four entries, so the list needs at least four.
		if (tmpRef.offTimeList[0] == 0)
		{
			stopSellLab.SetActive(false);
		}
		else
		{
			stopSellLab.SetActive(true);
			var refConfigRef = ConfigMng.Instance.GetTextReplaceConfigRef(8);
			if (refConfigRef != null)
			{
				stopLeftTime.text = "[b][03f303]" + refConfigRef.textReplace.Replace("#0#", tmpRef.offTimeList[0].ToString()).Replace("#1#", tmpRef.offTimeList[1].ToString()).Replace("#2#", tmpRef.offTimeList[2].ToString()).Replace("#3#", tmpRef.offTimeList[3].ToString());
			}
		}
		// The refresh button is hidden when there is no auto-refresh time or no refresh cost type.
		if (mallData.autoFreshTimes == 0 || curMallRef.refreshCostType == 0)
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
			if(nextRefreshTime != null)
			{
				nextRefreshTime.text = "[b]" + GameCenter.mallMng.ToDateTime(mallData.autoFreshTimes);
			}
		}

		// Hides every existing row first; keys are added in order from 0, so looping 0..Count-1
		// visits each of them.
		for(int i = 0; i < allItems.Count; ++i)
		{
			if(allItems[i] != null)
			{
				allItems[i].gameObject.SetActive(false);
			}
		}

		int index = 0;
		// index counts only the cells that are kept, so the rows stay packed. Example: cells with
		// prof 0, 2, 1 and a player of prof 1 give rows 0 and 1 from cells 0 and 2.
		for (int i = 0; i < mallData.mallCellDic.Count; ++i)
        {
			StoreCellRef storeCellRef = ConfigMng.Instance.GetStoreCellRef((int)mallData.mallCellDic[i].config_id);
			if(storeCellRef.prof != 0 && storeCellRef.prof != GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
			{
				continue;
			}

			if(!allItems.ContainsKey(index))
			{
				NormalMallItem normalMall = NormalMallItem.CreateNew(mallData.mallCellDic[i], uiFather.transform);
				normalMall.SetData(mallData.mallCellDic[i], tmpRef.discountLimit, index, SetBuy);
				allItems.Add(index, normalMall);
			}
			else
			{
				allItems[index].SetData(mallData.mallCellDic[i], tmpRef.discountLimit, index, SetBuy);
			}

			allItems[index].gameObject.SetActive(true);

			index++;
        }
		
		if(uiFather != null)
		{
			uiFather.Reposition();
		}
		// Re-selecting the last chosen row reruns SetBuy with fresh data, such as an updated
		// buy_num.
		if(storeInfo == null)
		{
			if(allItems.Count != 0)
				allItems[0].SendMessage("OnClick", allItems[0]);
		}
		else
		{
			allItems[whichOne].SendMessage("OnClick", allItems[whichOne]);
		}
	}

	/// <summary>
	/// buyNum resets to 1 only when a different row is picked, so a refresh of the same row keeps
	/// the quantity until RefreshBuyNum clamps it.
	/// </summary>
	private void SetBuy(store_cell_info info, int _index)
	{
		noLimitLab.gameObject.SetActive(false);
		allSoldLab.gameObject.SetActive(false);

		storeInfo = info;
		if(whichOne != _index)
		{
			buyNum = 1;
		}
		whichOne = _index;
		if(storeInfo != null)
		{
			storeRef = ConfigMng.Instance.GetStoreCellRef((int)info.config_id);
			EquipmentInfo itemEquip = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);
			EquipmentInfo costEquip = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);
			
			nameLab.text = "[b]" + itemEquip.ItemStrColor + itemEquip.ItemName;
			
			string desc = itemEquip.Description.Replace("\\n", "\r\n");
			
			itemDesLab.text = "[b]" + desc;


			if(qualityLab != null)
			{
				if(itemEquip.Family == EquipmentFamily.ARMOR || itemEquip.Family == 0)
				{
					StringBuilder sb = new StringBuilder();
					if(itemEquip.NeedProf == GameCenter.curMainPlayer.Prof)
					{
						sb.Append(itemEquip.ItemStrColor).Append(ConfigMng.Instance.GetPlayerConfig(itemEquip.NeedProf).name).Append(itemEquip.QualityName).Append(itemEquip.FamilyName);
					}
					else
					{
						sb.Append("[FF0000]").Append(ConfigMng.Instance.GetPlayerConfig(itemEquip.NeedProf).name).Append(itemEquip.QualityName).Append(itemEquip.FamilyName);
					}
					qualityLab.text = "[b]" + sb.ToString();
				}
				else
				{
					qualityLab.text = "[b]" + itemEquip.QualityName + itemEquip.FamilyName;
				}
			}
			
			buyTypeSpr.spriteName = costEquip.IconName;

			int disPrize = storeRef.costNum;
			// Example: costNum 100, discountRate 80, discountLimit 100 gives 100*80*100/10000 =
			// 80; any remainder is dropped. An equal result hides the original-price icon.
			int buyPrize = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000;
			if (disPrize == buyPrize)
			{
				oricostIcon.gameObject.SetActive(false);
			}
			else
			{
				if(oriPriceLab != null)
					oriPriceLab.text = "[b]" + disPrize;
				if(oricostIcon != null)
				{
					oricostIcon.spriteName = costEquip.IconName;
				}
			}
			if(discountLab != null)
				discountLab.text = "[b]" + buyPrize;

			if(discountIcon != null)
			{
				discountIcon.spriteName = costEquip.IconName;
			}
			
			// One preview ItemUI is created on first use and refilled on later selections.
			if(confirmItem == null)
			{
				ItemUI itmUi= ItemUI.CreatNew(itemFather, 1, null);
				confirmItem  = itmUi;
			}
			
			buyNumLab.text = "[b]" + buyNum.ToString();
			
			// Uses the current buyNum; RefreshBuyNum rewrites it when a limit lowers the quantity.
			totalPrizeLab.text = "[b]" + (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum).ToString();
			
			confirmItem.FillInfo(itemEquip);
			
			RefreshBuyNum();
			
			// The confirm handler is reassigned on each selection, which keeps a single listener.
			UIEventListener.Get(confirmBtn.gameObject).onClick = SureBuy;
		}
	}

	private void RefreshBuyNum()
	{
		// Items flagged Only show the one-per-purchase marker instead of the limit labels.
		if(!storeRef.Only)
		{
			if(onlyOne != null)
			{
				onlyOne.SetActive(false);
			}
			if(storeRef.buyLimits == 0)//无限制
			{
				label.gameObject.SetActive(false);
				noLimitLab.gameObject.SetActive(true);
			}
			else
			{
				label.gameObject.SetActive(true);
				// Remaining allowance is buyLimits minus buy_num; at zero the sold-out label
				// replaces the counter.
				if(storeRef.buyLimits - storeInfo.buy_num == 0)
				{
					label.gameObject.SetActive(false);
					allSoldLab.gameObject.SetActive(true);
				}
				else
				{
					timesLab.text = "[b][ff1323]" + (storeRef.buyLimits - storeInfo.buy_num).ToString();
					// Clamps the quantity to the allowance, e.g. limit 5, bought 3, buyNum 4
					// becomes 2.
					buyNum = storeRef.buyLimits - storeInfo.buy_num < buyNum ? (int)(storeRef.buyLimits - storeInfo.buy_num) : buyNum;

					buyNumLab.text = "[b]" + buyNum.ToString();
					
					totalPrizeLab.text = "[b]" + (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum).ToString();
				}
			}
		}
		else
		{
			if(onlyOne != null)
			{
				onlyOne.SetActive(true);
				label.gameObject.SetActive(false);
				noLimitLab.gameObject.SetActive(false);
			}
		}
		
		// Cost type 5 is paid from the combined stock of items 2 and 5.
		if(storeRef.costType == 5)
		{
			resourceNum = GameCenter.inventoryMng.GetNumberByID(2) + GameCenter.inventoryMng.GetNumberByID(5);
		}
		else
		{
			resourceNum = GameCenter.inventoryMng.GetNumberByID(storeRef.costType);
		}
		
		if(storeRef.buyLimits == 0)
		{
			// With no limit, maxNum is the number of units the currency covers, e.g. 250 held at
			// unit price 80 gives 3.
			maxNum = Mathf.FloorToInt(resourceNum / (float)(storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000));
		}
		else
		{
			// With a limit, maxNum is the remaining allowance, whatever the player holds.
			maxNum = storeRef.buyLimits - (int)storeInfo.buy_num;
		}
	}
	
	
	private void SureBuy(GameObject go)
	{
		bool feed = false;
		if(storeRef != null)
		{
			EquipmentInfo costEquip = new EquipmentInfo(storeRef.costType, EquipmentBelongTo.PREVIEW);

			// A limited item with nothing left shows the full message and stops.
			if(maxNum == 0 && storeRef.buyLimits != 0)
			{
				GameCenter.messageMng.AddClientMsg((int)MSG.MSG_MALL_BUY_FULL, (object[] args)=>
				{
					return;
				});
				return;
			}

			int disPrice = storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000;
			// Blocks when one unit at a positive price can't be paid for, or when buyNum is above
			// maxNum; cost types 2 and 5 offer a charge window instead of the missing-item
			// message.
			if((disPrice > 0 && Mathf.FloorToInt(resourceNum / disPrice) == 0) || buyNum > maxNum)
			{
				if(storeRef.costType == 2 || storeRef.costType == 5)
				{
					GameCenter.messageMng.AddClientMsg((int)MSG.MSG_MONEY_NOTENOUGH_CHARGE, (object[] args)=>
					{
						GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, GUIType.NONE);
						return;
					});
					return;
				}

				GameCenter.messageMng.AddClientMsg((int)MSG.MSG_BAGNOT_ENOUGH, new string[]{costEquip.ItemName});
				return;
			}

			// Checks permission; feed stays false for a too-low VIP or military rank, and for any
			// authority type not listed.
			switch (storeRef.authorityType)
			{
			case AuthorityType.NO:// 无
				feed = true;
				break;
			case AuthorityType.VIP://VIP			
				if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
				{
					GameCenter.messageMng.AddClientMsg((int)MSG.MSG_ARENA_VIP_NOT_ENOUGH, new string[]{storeRef.authorityLevel.ToString()});
				}
				else
				{
					feed = true;
				}
				break;
			case AuthorityType.MILITARY://军阶限制			
				if (storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
				{
					GameCenter.messageMng.AddClientMsg((int)MSG.MSG_ARENA_MILITARY_NOT_ENOUGH);
				}
				else
				{
					feed = true;
				}
				break;

			}

			if(feed == true)
			{
				int curFreeCell = GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum;
				EquipmentInfo itemEquip = new EquipmentInfo(storeRef.itemId, EquipmentBelongTo.PREVIEW);

				// Bag cells needed for the stack, rounded up: 25 units with stack 10 need 3. It
				// blocks only when the bag reports full and has too few free cells.
				int freeCellNum = Mathf.CeilToInt(buyNum / (float)itemEquip.StackMaxCount);

				if(GameCenter.inventoryMng.IsBagFull && freeCellNum > curFreeCell)
				{
					GameCenter.messageMng.AddClientMsg((int)MSG.MSG_BAG_HAS_BEEN_FULL);
					return;
				}

				// The purchase is sent only from the confirm callback, which reads buyNum and
				// storeInfo when the dialog is accepted.
				GameCenter.messageMng.AddClientMsg((int)MSG.MSG_MALL_ENSURE_BUY, new string[]{totalPrizeLab.text, storeRef.costName}, (object[] args)=>
				{
					GameCenter.mallMng.C2S_BuyItem((int)curWndType, (int)storeInfo.cell_id, buyNum);
					return;
				},(object[] args)=>
				{
					return;
				});
			}
		}
	}
	
	private void ClickRefresh(GameObject go)
	{
		// Compares the refresh cost to diamonds; an accepted refresh sends a different prompt tag
		// from the one in OnOpen.
		if(curMallRef.refrshCost > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount)
		{
			GameCenter.messageMng.AddClientMsg((int)MSG.MSG_MONEY_NOTENOUGH_CHARGE, (object[] args)=>
				{
					GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, GUIType.NONE);
					return;
				});
			return;
		}
		GameCenter.messageMng.AddClientMsg((int)MSG.MSG_MALL_ENSURE_REFRESH, new string[]{curMallRef.refrshCost.ToString()},(object[] args)=>
		{
			GameCenter.mallMng.C2S_AskRefresh((int)NetWorkPromptTag.__C2SAskRefresh, (int)curWndType);
			return;
		},(object[] args)=>
		{
			return;
		});
	}

	/// <summary>
	/// Steps by 10 once buyNum is at least 10 and there is room for 10 more, otherwise by 1: with
	/// maxNum 25, 10 goes to 20, then 21. At the cap it sets maxNum (or 1 when maxNum is 0) and
	/// shows the max message.
	/// </summary>
	public void AddBuyNum()
	{
		if (buyNum < maxNum)
		{
			if (buyNum >= 10 && maxNum >= buyNum + 10)
			{
				buyNum = buyNum + 10;
			}
			else
			{
				buyNum = buyNum + 1;
			}

		}
		else
		{
			if(maxNum == 0)
			{
				buyNum = 1;
			}
			else
			{
				buyNum = maxNum;
			}
			GameCenter.messageMng.AddClientMsg((int)MSG.MSG_MALL_ALREADY_MAX);
		}
		
		buyNumLab.text = "[b]" + buyNum.ToString();
		totalPrizeLab.text = "[b]" + (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum).ToString();


	}
	

	/// <summary>
	/// Quantity never drops below 1; at 1 the labels are left as they are.
	/// </summary>
	public void ReduceBuyNum()
	{
		if (buyNum > 1)
		{
			buyNum--;
		}
		else
		{
			return;
		}

		buyNumLab.text = "[b]" + buyNum.ToString();
		totalPrizeLab.text = "[b]" + (storeRef.costNum * storeRef.discountRate * curMallRef.discountLimit / 10000 * buyNum).ToString();
	}


	private void RefreshHonor(ActorBaseTag _tag, int _value, bool _state)
	{
		// Only honor and emblem updates are handled. The value goes to the label of the tag that
		// changed.
		if (_tag != ActorBaseTag.Hornor && _tag != ActorBaseTag.Emblem)
		{
			return;
		}

		if (honorLabel != null && _tag == ActorBaseTag.Hornor)
		{
			honorLabel.text = "[b]" + _value;
		}
		if(jackpotLabel != null && _tag == ActorBaseTag.Emblem)
		{
			jackpotLabel.text = "[b]" + _value;
		}
		
	}
}
