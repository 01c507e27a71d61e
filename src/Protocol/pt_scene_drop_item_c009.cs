/*
 * Pt payload with unsigned oid, owner_id, item_id and item_num values, plus a float x, y, z
 * position.
 */
namespace st.net.NetBase
{
	/// <summary>场景中出现掉落物</summary>
	public class pt_scene_drop_item_c009 : Pt
	{
		public uint oid;
		public uint owner_id;
		public uint item_id;
		public uint item_num;
		public float x;
		public float y;
		public float z;
	}
}
