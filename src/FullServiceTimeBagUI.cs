/*
 * Shows one limited-time bag: its diamond price, a bought/limit count, its reward items and a buy
 * button that hides once the limit is reached. BagSetData reuses item widgets across calls,
 * creating more when a bag has more rewards and hiding any extras. A buy click checks the player's
 * diamonds first. It then either prompts a recharge or sends the purchase request by bag id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 限时礼包列表中的一个礼包：奖励、价格、已购次数与购买按钮
/// </summary>
public class FullServiceTimeBagUI : MonoBehaviour
{
	public UIGrid itemGrid;
	public UILabel diamondLab;
	public UILabel timesLab;
	public GameObject buyBtn;
	protected TimeLimitBagData curData;
	protected List<ItemUI> items = new List<ItemUI>();

	void Awake()
	{
		if (buyBtn != null) UIEventListener.Get(buyBtn).onClick = OnClickBuy;
	}

	public void BagSetData(TimeLimitBagData _data)
	{
		curData = _data;
		// A null bag is stored but leaves the previous display on screen.
		if (_data == null) return;
		if (diamondLab != null) diamondLab.text = _data.diamond.ToString();
		if (timesLab != null) timesLab.text = _data.bagAlreadyTime + "/" + _data.bagTimes;
		if (buyBtn != null) buyBtn.SetActive(_data.bagAlreadyTime < _data.bagTimes);
		if (itemGrid == null) return;
		for (int i = 0; i < _data.rewardList.Count; i++)
		{
			if (i >= items.Count) items.Add(ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true));
			items[i].FillInfo(new EquipmentInfo((int)_data.rewardList[i].item_id, (int)_data.rewardList[i].item_num, EquipmentBelongTo.PREVIEW));
			items[i].gameObject.SetActive(true);
		}
		for (int i = _data.rewardList.Count; i < items.Count; i++)
			items[i].gameObject.SetActive(false);
		itemGrid.Reposition();
	}

	void OnClickBuy(GameObject _go)
	{
		if (curData == null) return;
		if (GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount < curData.diamond)
		{
			GameCenter.rechargeMng.TipRechargeDiamond();
			return;
		}
		GameCenter.gmActivityMng.C2S_RequestBugLimitBag(curData.bagId);
	}
}
