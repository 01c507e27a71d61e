/*
 * Two empty-default strings, five unsigned values and an item_list collection that starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class mail_info
	{
		public string content = string.Empty;
		public uint end_time;
		public uint icon;
		public uint id;
		public List<item_list> item_list = new List<item_list>();
		public uint readed;
		public uint send_time;
		public string title = string.Empty;
	}
}
