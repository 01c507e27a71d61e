/*
 * Unsigned id and level pair, the element type of entourage_mastery_info's list.
 */
namespace st.net.NetBase
{
	public class entourage_mastery_list
	{
		public uint mastery_id;
		public uint mastery_lev;
	}
}
