/*
 * Record of one target: target_id, its progress target_num and its target_state.
 */
namespace st.net.NetBase
{
	public class seven_day_target_info_list
	{
		public uint target_id;
		public uint target_num;
		public uint target_state;
	}
}
