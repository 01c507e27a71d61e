/*
 * Pt payload with a single signed item_id, which stays zero until it is assigned.
 */
namespace st.net.NetBase
{
	public class pt_item_model_d136 : Pt
	{
		public int item_id;
	}
}
