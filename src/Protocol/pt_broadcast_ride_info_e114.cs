/*
 * Derives from Pt: an unsigned uid, currskin and ride_type, six eq slots and a signed ride_state.
 */
namespace st.net.NetBase
{
	public class pt_broadcast_ride_info_e114 : Pt
	{
		public uint currskin;
		public uint eq1;
		public uint eq2;
		public uint eq3;
		public uint eq4;
		public uint eq5;
		public uint eq6;
		public int ride_state;
		public uint ride_type;
		public uint uid;
	}
}
