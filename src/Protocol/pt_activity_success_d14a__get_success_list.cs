/*
 * Single unsigned field, the element type of pt_activity_success_d14a's list.
 */
namespace st.net.NetBase
{
	public class pt_activity_success_d14a__get_success_list
	{
		public uint success_data;
	}
}
