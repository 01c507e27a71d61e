/*
 * Pt subclass that declares no fields, so its instances add nothing to Pt.
 */
namespace st.net.NetBase
{
	public class pt_military_prize_d220 : Pt
	{
	}
}
