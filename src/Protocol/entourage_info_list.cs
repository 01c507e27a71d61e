/*
 * Plain record of five unsigned integers plus one signed estate field.
 */
namespace st.net.NetBase
{
	public class entourage_info_list
	{
		public uint egs;
		public uint estar;
		public int estate;
		public uint etype;
		public uint lev;
		public uint masteryLev;
	}
}
