/*
 * Pt payload with unsigned balance, prof, sendnumber and uid values, plus a name string that
 * defaults to empty.
 */
namespace st.net.NetBase
{
	public class pt_send_red_packet_info_d196 : Pt
	{
		public uint balance;
		public string name = string.Empty;
		public uint prof;
		public uint sendnumber;
		public uint uid;
	}
}
