/*
 * A signed success_action with unsigned data, where pt_get_success_d110's version uses an unsigned
 * action.
 */
namespace st.net.NetBase
{
	public class pt_entourage_succeed_d118__get_success_list
	{
		public int success_action;
		public uint success_data;
	}
}
