/*
 * Pt payload whose move_sand_list holds pt_move_sand_buff_d161__move_sand_list rows and starts as
 * an empty list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_move_sand_buff_d161 : Pt
	{
		public List<pt_move_sand_buff_d161__move_sand_list> move_sand_list = new List<pt_move_sand_buff_d161__move_sand_list>();
	}
}
