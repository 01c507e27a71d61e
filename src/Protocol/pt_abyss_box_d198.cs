/*
 * Derives from Pt and adds two unsigned fields.
 */
namespace st.net.NetBase
{
	public class pt_abyss_box_d198 : Pt
	{
		public uint abyss_box_scene_item_id;
		public uint time;
	}
}
