/*
 * Derives from Pt, adding one unsigned guild_impeach_president_poll field.
 */
namespace st.net.NetBase
{
	public class pt_guild_impeach_president_d180 : Pt
	{
		public uint guild_impeach_president_poll;
	}
}
