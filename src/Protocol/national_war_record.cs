/*
 * An unsigned time paired with a signed win_camp value.
 */
namespace st.net.NetBase
{
	public class national_war_record
	{
		public uint time;
		public int win_camp;
	}
}
