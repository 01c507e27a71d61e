/*
 * Shows one gift tier of a recharge or spending reward. Each of the four SetData methods does the
 * same steps in order. It writes the tier's threshold into a label, then compares the player's
 * amount with the threshold and the picked flag to choose among the go, receive and "has" buttons.
 * It rebuilds the preview reward list from the tier's products and makes sure an ItemUI exists in
 * the grid for each reward index. Last, it wires click handlers. Only the charge variants wire the
 * go button.
 */
using UnityEngine;
using st.net.NetBase;
using System;
using System.Collections.Generic;

public class ChargeGiftItemUI : MonoBehaviour 
{
	public UILabel diamondNum;
	public GameObject goBtn;
	public GameObject receiveBtn;
	public GameObject hasBtn;
	public UIGrid itemGrid;
	/// <summary>
	/// Keyed by reward index. Entries are only added, at consecutive indexes from 0, so the keys
	/// stay 0..Count-1.
	/// </summary>
	private Dictionary<int,ItemUI> itemsItemUI = new Dictionary<int, ItemUI>();
	/// <summary>
	/// Shared by every SetData call. The receive handlers capture this field, not a copy, so they
	/// send whatever the latest call filled in.
	/// </summary>
	private List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
	protected GiftRechargeInfo curGiftRechargeInfo
	{
		get { return GameCenter.rechargeRewardMng.CurGiftRechargeInfo; }
	}
	/// <summary>
	/// _dayCharge is compared with _info.starNum. Below the threshold the go button leads to the
	/// recharge window.
	/// </summary>
	public void DayChargeSetData(gift_des _info,int _dayCharge)
	{
		if(diamondNum != null)
		{	
			// The config text's "#0#" marker becomes the threshold. With starNum 100 the label
			// reads "[b]" plus the template with "100" in place of the marker.
			var diamonds = ConfigMng.Instance.GetTextReplaceConfigRef(14);
			if(diamonds != null)
				diamondNum.text = "[b]" + diamonds.textReplace.Replace("#0#",_info.starNum.ToString());

		}
		// Reaching the threshold exactly counts. With a charge of 100 and a starNum of 100 this
		// branch is taken.
		if(_dayCharge >= _info.starNum)
		{
			// With picked at 0 only receive is shown, and at 1 only the "has" button. Any other
			// picked value leaves all three buttons as they were.
			if(_info.picked == 0)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(true);
				if(hasBtn != null)
					hasBtn.SetActive(false);
			}else if(_info.picked == 1)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(false);
				if(hasBtn != null)
					hasBtn.SetActive(true);
			}
		}else
		{
			// Under the threshold in a charge tier, only the go button is visible.
			if(goBtn != null)
				goBtn.SetActive(true);
			if(receiveBtn != null)
				receiveBtn.SetActive(false);
			if(hasBtn != null)
				hasBtn.SetActive(false);
		}
		// Cleared first so products from an earlier call do not pile up.
		rewardList.Clear();
		for(int i = 0; i< _info.products.Count; i++)
		{
			rewardList.Add(new EquipmentInfo((int)_info.products[i].item_id,(int)_info.products[i].item_num,EquipmentBelongTo.PREVIEW));
		}
		for(int i = 0; i < rewardList.Count; i++)
		{
			EquipmentInfo _equipment = rewardList[i];
			// An ItemUI is only created for an index without one. An icon made by an earlier call
			// keeps the info it was filled with then.
			if(!itemsItemUI.ContainsKey(i))
			{					

				var _itemUI = ItemUI.CreatNew(itemGrid.transform,Vector3.zero,Vector3.one,true);
				_itemUI.FillInfo(_equipment);
				itemsItemUI.Add(i,_itemUI);
			}
			// The grid is repositioned after every reward, not once after the loop.
			if(itemGrid != null)
				itemGrid.Reposition();
		}
		// Assigning onClick replaces any earlier delegate, so calling this method again does not
		// stack handlers.
		UIEventListener.Get(goBtn.gameObject).onClick = delegate (GameObject x) 
		{
			// The gift window is released and set as the next window before switching to the VIP
			// recharge view.
			GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEGIFTWND);
			InventoryUtility.SetNextWndType(GUIType.CHARGEGIFTWND,SubGUIType.NONE);
			GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP,SubGUIType.RECHARGE,GUIType.NONE);
		};
		UIEventListener.Get(receiveBtn.gameObject).onClick = delegate (GameObject x) 
		{
			// Sends the tier type, the threshold and the current reward list to the reward
			// manager.
			GameCenter.rechargeRewardMng.C2S_RequestReceiveGiftReward((int)_info.type,(int)_info.starNum,rewardList);
		};
	}

	/// <summary>
	/// Uses config 15 for the label. Unlike the charge variants, all three buttons are hidden below
	/// the threshold.
	/// </summary>
	public void DaySpendSetData(gift_des _info,int _daySpend)
	{
		if(diamondNum != null)
		{	
			
			var diamonds = ConfigMng.Instance.GetTextReplaceConfigRef(15);
			if(diamonds != null)
				diamondNum.text = "[b]" + diamonds.textReplace.Replace("#0#",_info.starNum.ToString());
		}
		if(_daySpend >= _info.starNum)
		{
			if(_info.picked == 0)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(true);
				if(hasBtn != null)
					hasBtn.SetActive(false);
			}else if(_info.picked == 1)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(false);
				if(hasBtn != null)
					hasBtn.SetActive(true);
			}
		}else
		{
			// A spend tier that is not yet reached shows no button at all.
			if(goBtn != null)
				goBtn.SetActive(false);
			if(receiveBtn != null)
				receiveBtn.SetActive(false);
			if(hasBtn != null)
				hasBtn.SetActive(false);
		}
		rewardList.Clear();
		for(int i = 0; i< _info.products.Count; i++)
		{
			rewardList.Add(new EquipmentInfo((int)_info.products[i].item_id,(int)_info.products[i].item_num,EquipmentBelongTo.PREVIEW));
		}
		for(int i = 0; i < rewardList.Count; i++)
		{
			EquipmentInfo _equipment = rewardList[i];
			if(!itemsItemUI.ContainsKey(i))
			{					

				var _itemUI = ItemUI.CreatNew(itemGrid.transform,Vector3.zero,Vector3.one,true);
				_itemUI.FillInfo(_equipment);
				itemsItemUI.Add(i,_itemUI);
			}
			if(itemGrid != null)
				itemGrid.Reposition();
		}
		// Only the receive button is wired here. goBtn's handler is left as it was.
		UIEventListener.Get(receiveBtn.gameObject).onClick = delegate (GameObject x) 
		{
			GameCenter.rechargeRewardMng.C2S_RequestReceiveGiftReward((int)_info.type,(int)_info.starNum,rewardList);
		};
	}

	/// <summary>
	/// Same flow as DayChargeSetData, including the go button wiring, but compared against the
	/// total charge.
	/// </summary>
	public void AllChargeSetData(gift_des _info,int _allCharge)
	{
		if(diamondNum != null)
		{	
			var diamonds = ConfigMng.Instance.GetTextReplaceConfigRef(14);
			if(diamonds != null)
				diamondNum.text = "[b]" + diamonds.textReplace.Replace("#0#",_info.starNum.ToString());
		}
		if(_allCharge >= _info.starNum)
		{
			if(_info.picked == 0)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(true);
				if(hasBtn != null)
					hasBtn.SetActive(false);
			}else if(_info.picked == 1)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(false);
				if(hasBtn != null)
					hasBtn.SetActive(true);
			}
		}else
		{
			if(goBtn != null)
				goBtn.SetActive(true);
			if(receiveBtn != null)
				receiveBtn.SetActive(false);
			if(hasBtn != null)
				hasBtn.SetActive(false);
		}
		rewardList.Clear();
		for(int i = 0; i< _info.products.Count; i++)
		{
			rewardList.Add(new EquipmentInfo((int)_info.products[i].item_id,(int)_info.products[i].item_num,EquipmentBelongTo.PREVIEW));
		}
		for(int i = 0; i < rewardList.Count; i++)
		{
			EquipmentInfo _equipment = rewardList[i];
			if(!itemsItemUI.ContainsKey(i))
			{					

				var _itemUI = ItemUI.CreatNew(itemGrid.transform,Vector3.zero,Vector3.one,true);
				_itemUI.FillInfo(_equipment);
				itemsItemUI.Add(i,_itemUI);
			}
			if(itemGrid != null)
				itemGrid.Reposition();
		}
		UIEventListener.Get(goBtn.gameObject).onClick = delegate (GameObject x) 
		{
			GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEGIFTWND);
			InventoryUtility.SetNextWndType(GUIType.CHARGEGIFTWND,SubGUIType.NONE);
			GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP,SubGUIType.RECHARGE,GUIType.NONE);
		};
		UIEventListener.Get(receiveBtn.gameObject).onClick = delegate (GameObject x) 
		{
			GameCenter.rechargeRewardMng.C2S_RequestReceiveGiftReward((int)_info.type,(int)_info.starNum,rewardList);
		};
	}

	/// <summary>
	/// Same flow as DaySpendSetData, with no go button wiring, but compared against the total
	/// spend.
	/// </summary>
	public void AllSpendSetData(gift_des _info,int _allSpend)
	{
		if(diamondNum != null)
		{
			var diamonds = ConfigMng.Instance.GetTextReplaceConfigRef(15);
			if(diamonds != null)
				diamondNum.text = "[b]" + diamonds.textReplace.Replace("#0#",_info.starNum.ToString());
		}
		if(_allSpend >= _info.starNum)
		{
			if(_info.picked == 0)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(true);
				if(hasBtn != null)
					hasBtn.SetActive(false);
			}else if(_info.picked == 1)
			{
				if(goBtn != null)
					goBtn.SetActive(false);
				if(receiveBtn != null)
					receiveBtn.SetActive(false);
				if(hasBtn != null)
					hasBtn.SetActive(true);
			}
		}else
		{
			if(goBtn != null)
				goBtn.SetActive(false);
			if(receiveBtn != null)
				receiveBtn.SetActive(false);
			if(hasBtn != null)
				hasBtn.SetActive(false);
		}
		rewardList.Clear();
		for(int i = 0; i< _info.products.Count; i++)
		{
			rewardList.Add(new EquipmentInfo((int)_info.products[i].item_id,(int)_info.products[i].item_num,EquipmentBelongTo.PREVIEW));
		}
		for(int i = 0; i < rewardList.Count; i++)
		{
			EquipmentInfo _equipment = rewardList[i];
			if(!itemsItemUI.ContainsKey(i))
			{					

				var _itemUI = ItemUI.CreatNew(itemGrid.transform,Vector3.zero,Vector3.one,true);
				_itemUI.FillInfo(_equipment);
				itemsItemUI.Add(i,_itemUI);
			}
			if(itemGrid != null)
				itemGrid.Reposition();
		}
		UIEventListener.Get(receiveBtn.gameObject).onClick = delegate (GameObject x) 
		{
			GameCenter.rechargeRewardMng.C2S_RequestReceiveGiftReward((int)_info.type,(int)_info.starNum,rewardList);
		};
	}

	/// <summary>
	/// Hides every created item icon. Indexing 0..Count-1 works because keys are only ever added at
	/// consecutive indexes starting at 0.
	/// </summary>
	private void HideItems()
	{
		for(int i = 0; i < itemsItemUI.Count; i++)
		{
			if(itemsItemUI[i] != null)
				itemsItemUI[i].gameObject.SetActive(false);
		}
	}
}
