/*
 * Two unsigned fields, the element type of pt_get_success_d110's list.
 */
namespace st.net.NetBase
{
	public class pt_get_success_d110__get_success_list
	{
		public uint success_action;
		public uint success_data;
	}
}
