/*
 * Derives from Pt: six unsigned values plus a gift_des list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_gift_recharge_info_d304 : Pt
	{
		public uint allRecharge;
		public uint allSpend;
		public uint dayRecharge;
		public uint daySpend;
		public uint endTime;
		public List<gift_des> gifts = new List<gift_des>();
		public uint startTime;
	}
}
