/*
 * Pt payload with unsigned startTime and endTime values, plus a single_des list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_single_recharge_info_d302 : Pt
	{
		public uint endTime;
		public List<single_des> singles = new List<single_des>();
		public uint startTime;
	}
}
