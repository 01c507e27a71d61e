/*
 * Pt payload with one string, guild_name, which defaults to empty rather than null.
 */
namespace st.net.NetBase
{
	public class pt_guild_name_d137 : Pt
	{
		public string guild_name = string.Empty;
	}
}
