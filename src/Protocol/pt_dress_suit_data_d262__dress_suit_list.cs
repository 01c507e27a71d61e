/*
 * One unsigned id, the element type of pt_dress_suit_data_d262's list.
 */
namespace st.net.NetBase
{
	public class pt_dress_suit_data_d262__dress_suit_list
	{
		public uint id;
	}
}
