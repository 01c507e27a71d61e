/*
 * Pt payload with a 64-bit unsigned oid, a byte is_path_move, a signed dir, unsigned obj_sort and
 * seq values, and a point3 list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_scene_move_c001 : Pt
	{
		public int dir;
		public byte is_path_move;
		public uint obj_sort;
		public ulong oid;
		public List<point3> point_list = new List<point3>();
		public uint seq;
	}
}
