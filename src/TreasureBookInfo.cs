/*
 * Holds the growth-book entry states last sent by the server, keyed by entry id.
 */
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 成长宝典：服务端下发的各条目状态
/// </summary>
public class TreasureBookInfo
{
	/// <summary>条目ID → 状态</summary>
	public Dictionary<int, int> stateDic = new Dictionary<int, int>();

	public void UpdateDataList(pt_growth_bible_info_d178 _pt)
	{
		// Each packet replaces the whole table; an id that appears twice keeps its last state.
		stateDic.Clear();
		for (int i = 0; i < _pt.bible_list.Count; i++)
			stateDic[(int)_pt.bible_list[i].id] = (int)_pt.bible_list[i].state;
	}
}
