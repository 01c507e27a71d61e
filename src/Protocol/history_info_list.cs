/*
 * A signed sort value, an unsigned time and an object name that starts empty.
 */
namespace st.net.NetBase
{
	public class history_info_list
	{
		public int history_sort;
		public string object_name = string.Empty;
		public uint time;
	}
}
