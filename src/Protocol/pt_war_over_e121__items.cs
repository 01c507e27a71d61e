/*
 * Element type pairing an unsigned item_id with its unsigned item_num.
 */
namespace st.net.NetBase
{
	public class pt_war_over_e121__items
	{
		public uint item_id;
		public uint item_num;
	}
}
