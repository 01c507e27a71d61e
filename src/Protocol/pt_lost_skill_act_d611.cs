/*
 * Pt payload with one unsigned show_act_id, which stays zero until it is assigned.
 */
namespace st.net.NetBase
{
	public class pt_lost_skill_act_d611 : Pt
	{
		public uint show_act_id;
	}
}
