/*
 * Unsigned item id and count pair, the element type of gift_des's products.
 */
namespace st.net.NetBase
{
	public class gift_des__products
	{
		public uint item_id;
		public uint item_num;
	}
}
