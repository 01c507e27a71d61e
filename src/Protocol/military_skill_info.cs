/*
 * Unsigned skill id and level pair, with no behavior.
 */
namespace st.net.NetBase
{
	public class military_skill_info
	{
		public uint military_skill_id;
		public uint military_skill_lev;
	}
}
