/*
 * Pt subclass with an unsigned copy_time plus a uint list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_copy_time_rewards_d411 : Pt
	{
		public uint copy_time;
		public List<uint> copy_time_rewards_list = new List<uint>();
	}
}
