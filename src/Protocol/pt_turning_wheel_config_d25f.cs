/*
 * Protocol class derived from Pt that wraps a list of wheel config rows, initialized empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_turning_wheel_config_d25f : Pt
	{
		public List<pt_turning_wheel_config_d25f__data> data = new List<pt_turning_wheel_config_d25f__data>();
	}
}
