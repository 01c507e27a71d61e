/*
 * Three unsigned fields, the element type of pt_draw_d127's draw_item_list.
 */
namespace st.net.NetBase
{
	public class pt_draw_d127__draw_item_list
	{
		public uint draw_item_id;
		public uint draw_item_num;
		public uint draw_item_type;
	}
}
