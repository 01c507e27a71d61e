/*
 * Pt payload whose gamble_records field holds gamble_record entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_gamble_record_e12a : Pt
	{
		public List<gamble_record> gamble_records = new List<gamble_record>();
	}
}
