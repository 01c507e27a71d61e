/*
 * Row type for pt_ptc_item_compound_succeed_d143's list, holding a single unsigned success_data.
 */
namespace st.net.NetBase
{
	public class pt_ptc_item_compound_succeed_d143__get_success_list
	{
		public uint success_data;
	}
}
