/*
 * Pt subclass with no fields, so it adds no data to Pt.
 */
namespace st.net.NetBase
{
	public class pt_scene_load_d144 : Pt
	{
	}
}
