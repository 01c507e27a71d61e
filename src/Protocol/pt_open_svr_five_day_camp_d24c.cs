/*
 * Pt subclass with no fields, so it carries nothing beyond its base type.
 */
namespace st.net.NetBase
{
	public class pt_open_svr_five_day_camp_d24c : Pt
	{
	}
}
