/*
 * Pt payload with unsigned diamond, loginDays, startTime and endTime values, plus a loginact_des
 * list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_loginact_info_d30c : Pt
	{
		public uint diamond;
		public uint endTime;
		public List<loginact_des> loginacts = new List<loginact_des>();
		public uint loginDays;
		public uint startTime;
	}
}
