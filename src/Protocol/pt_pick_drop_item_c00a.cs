/*
 * Carries one unsigned oid, which has the same name and type as the oid field of
 * pt_scene_drop_item_c009.
 */
namespace st.net.NetBase
{
	/// <summary>请求拾取掉落物</summary>
	public class pt_pick_drop_item_c00a : Pt
	{
		public uint oid;
	}
}
