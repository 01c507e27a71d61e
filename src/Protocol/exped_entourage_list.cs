/*
 * Pairs an unsigned 32-bit id with an unsigned 64-bit owner value.
 */
namespace st.net.NetBase
{
	public class exped_entourage_list
	{
		public uint id;
		public ulong owner;
	}
}
