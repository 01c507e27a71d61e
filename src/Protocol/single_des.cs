/*
 * Record with signed get, max and pick times, an unsigned type and a product list that starts
 * empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class single_des
	{
		public int get_times;
		public int max_times;
		public int pick_times;
		public List<single_des__products> products = new List<single_des__products>();
		public uint type;
	}
}
