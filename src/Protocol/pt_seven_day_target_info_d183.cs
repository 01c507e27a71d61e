/*
 * Pt payload carrying a seven_day_target_info_list collection, named after its element type, that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_seven_day_target_info_d183 : Pt
	{
		public List<seven_day_target_info_list> seven_day_target_info_list = new List<seven_day_target_info_list>();
	}
}
