/*
 * Pt payload pairing an unsigned scene with float x, y and z coordinates.
 */
namespace st.net.NetBase
{
	public class pt_req_load_scene_b104 : Pt
	{
		public uint scene;
		public float x;
		public float y;
		public float z;
	}
}
