/*
 * Pt subclass that declares no fields, so it adds no data to what Pt holds.
 */
namespace st.net.NetBase
{
	public class pt_guild_member_verify_d141 : Pt
	{
	}
}
