/*
 * Holds scalar IDs and values for another player along with three lists of other_usr_skill,
 * lost_item_info and entourage_info_list entries; each list is initialized empty, so none is null
 * on a new instance.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>查看其他玩家：职业、攻击、熔炉值、技能、遗物与随从（与 d123、d176、d177 一起回复）</summary>
	public class pt_usr_info_other_d17e : Pt
	{
		public uint pid;
		public uint prof;
		public uint atk;
		public uint furnace;
		public List<other_usr_skill> skill_list = new List<other_usr_skill>();
		public List<lost_item_info> lost_item_list = new List<lost_item_info>();
		public List<entourage_info_list> entourage_list = new List<entourage_info_list>();
	}
}
