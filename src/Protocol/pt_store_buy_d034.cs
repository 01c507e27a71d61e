/*
 * Pt payload of four unsigned fields: buy_num, cell_id, seq and store_id.
 */
namespace st.net.NetBase
{
	public class pt_store_buy_d034 : Pt
	{
		public uint buy_num;
		public uint cell_id;
		public uint seq;
		public uint store_id;
	}
}
