/*
 * Same three unsigned fields as pt_draw_d127__draw_item_list, but a distinct type.
 */
namespace st.net.NetBase
{
	public class pt_archaeology_reward_d131__draw_item_list
	{
		public uint draw_item_id;
		public uint draw_item_num;
		public uint draw_item_type;
	}
}
