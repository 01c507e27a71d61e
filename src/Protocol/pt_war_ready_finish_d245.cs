/*
 * Protocol class derived from Pt that declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_war_ready_finish_d245 : Pt
	{
	}
}
