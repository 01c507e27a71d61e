/*
 * A signed picked field, two unsigned values and a products list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class gift_des
	{
		public int picked;
		public List<gift_des__products> products = new List<gift_des__products>();
		public uint starNum;
		public uint type;
	}
}
