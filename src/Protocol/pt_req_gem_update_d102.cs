/*
 * Pt payload of three signed ints: gem_id, item_id and state.
 */
namespace st.net.NetBase
{
	public class pt_req_gem_update_d102 : Pt
	{
		public int gem_id;
		public int item_id;
		public int state;
	}
}
