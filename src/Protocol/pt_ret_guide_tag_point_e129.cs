/*
 * Pt payload with unsigned x, y and z, unlike the float coordinates in pt_req_load_scene_b104.
 */
namespace st.net.NetBase
{
	public class pt_ret_guide_tag_point_e129 : Pt
	{
		public uint x;
		public uint y;
		public uint z;
	}
}
