/*
 * Pt payload with one signed fly_scene_id, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_scene_fly_scene_d134 : Pt
	{
		public int fly_scene_id;
	}
}
