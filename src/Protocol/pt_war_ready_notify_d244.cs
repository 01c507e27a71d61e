/*
 * Protocol class derived from Pt that holds a single unsigned uid.
 */
namespace st.net.NetBase
{
	public class pt_war_ready_notify_d244 : Pt
	{
		public uint uid;
	}
}
