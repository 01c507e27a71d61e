/*
 * Derives from Pt: a signed 64-bit action plus an unsigned seq.
 */
namespace st.net.NetBase
{
	public class pt_action_d002 : Pt
	{
		public long action;
		public uint seq;
	}
}
