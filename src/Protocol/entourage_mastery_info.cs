/*
 * Groups an unsigned type with its list of entourage_mastery_list entries, which starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class entourage_mastery_info
	{
		public List<entourage_mastery_list> entourage_mastery_list = new List<entourage_mastery_list>();
		public uint entourage_type;
	}
}
