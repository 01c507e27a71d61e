/*
 * Pt payload that mixes three signed state fields with unsigned guild_rank and surplus_time
 * values.
 */
namespace st.net.NetBase
{
	public class pt_red_packet_surplus_time_d189 : Pt
	{
		public int guild_payoff_state;
		public uint guild_rank;
		public int guild_ranklist_state;
		public int red_packet_state;
		public uint surplus_time;
	}
}
