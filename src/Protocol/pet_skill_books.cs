/*
 * Two unsigned fields; pet_info keeps a list of these as books.
 */
namespace st.net.NetBase
{
	public class pet_skill_books
	{
		public uint book;
		public uint id;
	}
}
