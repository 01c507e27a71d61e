/*
 * Pt subclass with three unsigned values and three lists, of enemy_info, friends_info and
 * history_info_list, each starting empty rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_friends_info_d107 : Pt
	{
		public uint add_or_remove;
		public uint by_thumb_up_num;
		public List<enemy_info> enemy_info = new List<enemy_info>();
		public List<friends_info> friends_info = new List<friends_info>();
		public List<history_info_list> history_info_list = new List<history_info_list>();
		public uint thumb_up_num;
	}
}
