/*
 * Pt payload with one unsigned campid, which stays zero until it is set.
 */
namespace st.net.NetBase
{
	public class pt_join_camp_d21c : Pt
	{
		public uint campid;
	}
}
