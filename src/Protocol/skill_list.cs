/*
 * Record pairing an unsigned skillId with its unsigned skillLev.
 */
namespace st.net.NetBase
{
	public class skill_list
	{
		public uint skillId;
		public uint skillLev;
	}
}
