/*
 * Pt payload with a signed quick_buy_id, plus unsigned quick_buy_item and quick_buy_num values.
 */
namespace st.net.NetBase
{
	public class pt_req_quick_buy_d15d : Pt
	{
		public int quick_buy_id;
		public uint quick_buy_item;
		public uint quick_buy_num;
	}
}
