/*
 * Draws one rank tier row from the name, amount and reward list that GmRankWnd passes in, keeping
 * its item cells across calls.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 充值榜/消费榜的一档：名次名称、该档的充值或消费数额与该档奖励
/// </summary>
public class GmRankUI : MonoBehaviour
{
	public UILabel rankName;
	public UILabel rankValue;
	public UIGrid itemGrid;
	protected List<ItemUI> items = new List<ItemUI>();

	public void SetData(string _name, int _value, List<treasure_rewards_info> _rewards)
	{
		rankName.text = _name;
		rankValue.text = _value.ToString();
		for (int i = 0; i < _rewards.Count; i++)
		{
			// A cell is added only when the index reaches the end of the list, so cells made by
			// earlier calls are refilled.
			if (i == items.Count) items.Add(ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true));
			// Each reward's type is used as the item config id and its num as the count, and the
			// item is built as a preview.
			items[i].FillInfo(new EquipmentInfo((int)_rewards[i].treasure_rewards_type, (int)_rewards[i].treasure_rewards_num, EquipmentBelongTo.PREVIEW));
		}
		itemGrid.repositionNow = true;
	}
}
