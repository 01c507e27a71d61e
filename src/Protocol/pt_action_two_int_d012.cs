/*
 * Pt subclass with a signed 64-bit action, two unsigned 64-bit data values and an unsigned seq.
 */
namespace st.net.NetBase
{
	public class pt_action_two_int_d012 : Pt
	{
		public long action;
		public ulong data_One;
		public ulong data_Two;
		public uint seq;
	}
}
