/*
 * Three unsigned integers plus one signed stat field.
 */
namespace st.net.NetBase
{
	public class present_entourage_scrolls
	{
		public uint id;
		public uint max_num;
		public uint num;
		public int stat;
	}
}
