/*
 * Derives from Pt, adding one unsigned buy_coin_time field.
 */
namespace st.net.NetBase
{
	public class pt_buy_coin_d163 : Pt
	{
		public uint buy_coin_time;
	}
}
