/*
 * Record pairing an unsigned branching_id with its people_number.
 */
namespace st.net.NetBase
{
	public class scene_branching_info
	{
		public uint branching_id;
		public uint people_number;
	}
}
