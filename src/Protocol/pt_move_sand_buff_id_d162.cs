/*
 * Pt payload of three unsigned fields: buff_id, move_sand_id and scene_item_id.
 */
namespace st.net.NetBase
{
	public class pt_move_sand_buff_id_d162 : Pt
	{
		public uint buff_id;
		public uint move_sand_id;
		public uint scene_item_id;
	}
}
