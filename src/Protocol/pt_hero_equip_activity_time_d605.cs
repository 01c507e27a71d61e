/*
 * Pt payload holding one signed time value, unlike the unsigned time fields of other payloads
 * here.
 */
namespace st.net.NetBase
{
	public class pt_hero_equip_activity_time_d605 : Pt
	{
		public int time;
	}
}
