/*
 * Pt payload holding a single unsigned target_id.
 */
namespace st.net.NetBase
{
	public class pt_scene_item_c019 : Pt
	{
		public uint target_id;
	}
}
