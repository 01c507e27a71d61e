/*
 * Protocol class derived from Pt that holds camp_leader_id as a signed integer.
 */
namespace st.net.NetBase
{
	public class pt_update_camp_leader_d15a : Pt
	{
		public int camp_leader_id;
	}
}
