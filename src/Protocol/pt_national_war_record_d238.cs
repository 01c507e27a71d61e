/*
 * Pt payload holding national_war_record entries in war_records, which is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_national_war_record_d238 : Pt
	{
		public List<national_war_record> war_records = new List<national_war_record>();
	}
}
