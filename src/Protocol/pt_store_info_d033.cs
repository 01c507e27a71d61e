/*
 * Pt payload with unsigned store_id, auto_fresh_time and fresh_times values, plus two
 * store_cell_info lists, cell_list and show_cell_list, both starting empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_store_info_d033 : Pt
	{
		public uint auto_fresh_time;
		public List<store_cell_info> cell_list = new List<store_cell_info>();
		public uint fresh_times;
		public List<store_cell_info> show_cell_list = new List<store_cell_info>();
		public uint store_id;
	}
}
