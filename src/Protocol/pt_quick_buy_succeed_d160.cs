/*
 * Pt subclass declaring no fields, so its instances carry nothing beyond what Pt holds.
 */
namespace st.net.NetBase
{
	public class pt_quick_buy_succeed_d160 : Pt
	{
	}
}
