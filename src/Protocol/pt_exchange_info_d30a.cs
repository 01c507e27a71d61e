/*
 * Pt subclass with start and end times, a signed type and a list of field-less exchange_des
 * entries.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_exchange_info_d30a : Pt
	{
		public uint endTime;
		public List<exchange_des> exchanges = new List<exchange_des>();
		public uint startTime;
		public int type;
	}
}
