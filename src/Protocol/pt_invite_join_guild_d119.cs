/*
 * Pt payload with two strings, guild_name and usr_name, each defaulting to empty rather than null.
 */
namespace st.net.NetBase
{
	public class pt_invite_join_guild_d119 : Pt
	{
		public string guild_name = string.Empty;
		public string usr_name = string.Empty;
	}
}
