/*
 * Protocol class derived from Pt that holds one value, war_id, as an unsigned integer.
 */
namespace st.net.NetBase
{
	public class pt_team_war_seq_d243 : Pt
	{
		public uint war_id;
	}
}
