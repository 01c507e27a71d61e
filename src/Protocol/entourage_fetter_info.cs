/*
 * Wrapper around a single unsigned integer, with no behavior of its own.
 */
namespace st.net.NetBase
{
	public class entourage_fetter_info
	{
		public uint fetter_lev;
	}
}
