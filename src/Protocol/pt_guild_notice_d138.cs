/*
 * Pt payload with one string field, data, which defaults to empty instead of null.
 */
namespace st.net.NetBase
{
	public class pt_guild_notice_d138 : Pt
	{
		public string data = string.Empty;
	}
}
