/*
 * Pt payload whose strength_oven_list holds pt_strength_oven_info_d186__strength_oven_list rows
 * and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_strength_oven_info_d186 : Pt
	{
		public List<pt_strength_oven_info_d186__strength_oven_list> strength_oven_list = new List<pt_strength_oven_info_d186__strength_oven_list>();
	}
}
