/*
 * Record of one store cell: cell_id, config_id, buy_num and buy_price.
 */
namespace st.net.NetBase
{
	public class store_cell_info
	{
		public uint buy_num;
		public uint buy_price;
		public uint cell_id;
		public uint config_id;
	}
}
