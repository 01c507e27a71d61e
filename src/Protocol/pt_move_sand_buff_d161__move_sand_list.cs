/*
 * Row type for pt_move_sand_buff_d161's list, holding three unsigned values: move_sand_id,
 * move_sand_time and sand_buff_id.
 */
namespace st.net.NetBase
{
	public class pt_move_sand_buff_d161__move_sand_list
	{
		public uint move_sand_id;
		public uint move_sand_time;
		public uint sand_buff_id;
	}
}
