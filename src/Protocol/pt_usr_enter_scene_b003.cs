/*
 * Protocol class derived from Pt that declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_usr_enter_scene_b003 : Pt
	{
	}
}
