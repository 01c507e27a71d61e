/*
 * Pt subclass with no fields, so it adds no data to Pt.
 */
namespace st.net.NetBase
{
	public class pt_req_jump_c01a : Pt
	{
	}
}
