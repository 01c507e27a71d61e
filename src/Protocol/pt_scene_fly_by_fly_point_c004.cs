/*
 * Pt payload with one signed fly_point_id.
 */
namespace st.net.NetBase
{
	public class pt_scene_fly_by_fly_point_c004 : Pt
	{
		public int fly_point_id;
	}
}
