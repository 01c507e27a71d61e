/*
 * Pt subclass with a signed 64-bit action, unsigned 64-bit data and an unsigned seq.
 */
namespace st.net.NetBase
{
	public class pt_action_int_d003 : Pt
	{
		public long action;
		public ulong data;
		public uint seq;
	}
}
