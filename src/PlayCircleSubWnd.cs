/*
 * Spin page driven by randomChestMng: its buttons send draw, claim-all and record requests, and
 * Refresh redraws every widget from the manager's current state. On open it asks for the pool and
 * draws from cached state at once; the manager's four events and the backpack update each redraw
 * again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 拉竹筒页（随机宝箱界面的页签）：转盘上的奖励（服务器下发的 NewBigLuckWheelRef）、奖池、火把数量与钻石价格，
/// 道具/单抽/十连抽奖，抽中的奖励，暂存的奖励（一键领取）与抽奖记录
/// </summary>
public class PlayCircleSubWnd : SubWnd
{
	public ItemUIContainer wheelItems;
	public UILabel poolLabel;
	public UILabel itemCountLabel;
	public UILabel oneCostLabel;
	public UILabel tenCostLabel;
	public GameObject itemBtn;
	public GameObject oneBtn;
	public GameObject tenBtn;
	/// <summary>本次抽中的奖励</summary>
	public ItemUIContainer resultItems;
	/// <summary>暂存的奖励</summary>
	public ItemUIContainer bagItems;
	public GameObject getAllBtn;
	public GameObject recordBtn;
	/// <summary>抽奖记录条数</summary>
	public UILabel recordLabel;

	void Awake()
	{
		// Draw requests differ only by argument: itemBtn sends 0, oneBtn 1 and tenBtn 10.
		UIEventListener.Get(itemBtn).onClick = delegate { GameCenter.randomChestMng.C2S_AskPlayCircle(0); };
		UIEventListener.Get(oneBtn).onClick = delegate { GameCenter.randomChestMng.C2S_AskPlayCircle(1); };
		UIEventListener.Get(tenBtn).onClick = delegate { GameCenter.randomChestMng.C2S_AskPlayCircle(10); };
		UIEventListener.Get(getAllBtn).onClick = delegate { GameCenter.randomChestMng.C2S_AskAllCircleBagReward(); };
		UIEventListener.Get(recordBtn).onClick = delegate { GameCenter.randomChestMng.C2S_RecordPlayCircle(); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.randomChestMng.C2S_AskPlayCirclePool();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		RandomChestMng mng = GameCenter.randomChestMng;
		// Always unsubscribes first, so binding twice never doubles the handlers; on false it
		// stops there, on true it subscribes again.
		mng.CurJackPotCountEvent -= Refresh;
		mng.GetPlayCircleDataEvent -= Refresh;
		mng.GetPlayCircleRewardEvent -= Refresh;
		mng.OnPlayCheckRecordEvent -= Refresh;
		GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
		if (!_bind) return;
		mng.CurJackPotCountEvent += Refresh;
		mng.GetPlayCircleDataEvent += Refresh;
		mng.GetPlayCircleRewardEvent += Refresh;
		mng.OnPlayCheckRecordEvent += Refresh;
		GameCenter.inventoryMng.OnBackpackUpdate += Refresh;
	}

	void Refresh()
	{
		RandomChestMng mng = GameCenter.randomChestMng;
		List<EquipmentInfo> wheel = new List<EquipmentInfo>();
		// Every wheel slot becomes a preview item with its configured count, in NewRewardIDList
		// order.
		foreach (NewBigLuckWheelRef slot in mng.NewRewardIDList) wheel.Add(new EquipmentInfo(slot.item, (int)slot.itemNum, EquipmentBelongTo.PREVIEW));
		wheelItems.RefreshItems(wheel);
		List<EquipmentInfo> result = new List<EquipmentInfo>();
		// rewardIDList holds slot IDs; each is looked up in NewRewardIDList and IDs with no
		// matching slot are dropped, so IDs 3 and 9 with only slot 3 present show one item.
		foreach (int id in mng.rewardIDList)
		{
			NewBigLuckWheelRef slot = mng.NewRewardIDList.Find(s => s.id == id);
			if (slot != null) result.Add(new EquipmentInfo(slot.item, (int)slot.itemNum, EquipmentBelongTo.PREVIEW));
		}
		resultItems.RefreshItems(result);
		// Stored rewards are copied from circleDic's values in dictionary order.
		bagItems.RefreshItems(new List<EquipmentInfo>(mng.circleDic.Values));
		poolLabel.text = mng.CurJackPotCount.ToString();
		itemCountLabel.text = mng.CurItemCount;
		oneCostLabel.text = mng.OneCostDiamondNum.ToString();
		tenCostLabel.text = mng.TenCostDiamondNum.ToString();
		// Shows 0 until record info has arrived.
		recordLabel.text = mng.CurPlayCircleRecordInfo == null ? "0" : mng.CurPlayCircleRecordInfo.PlayCheckRecordList.Count.ToString();
	}
}
