/*
 * Pt payload with six unsigned fields (allNum, pickTimes, repeatNum, repeatTimes, startTime and
 * endTime) plus a repeat_des list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_repeat_recharge_info_d303 : Pt
	{
		public uint allNum;
		public uint endTime;
		public uint pickTimes;
		public uint repeatNum;
		public List<repeat_des> repeats = new List<repeat_des>();
		public uint repeatTimes;
		public uint startTime;
	}
}
