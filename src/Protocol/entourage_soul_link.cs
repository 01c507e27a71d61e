/*
 * Plain record of four unsigned integers; pt_entourage_soul_link_d14d carries a list of them.
 */
namespace st.net.NetBase
{
	public class entourage_soul_link
	{
		public uint entourage_id;
		public uint hole_site;
		public uint prop_type;
		public uint prop_value;
	}
}
