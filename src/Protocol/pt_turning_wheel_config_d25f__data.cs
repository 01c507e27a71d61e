/*
 * One wheel config row: unsigned config_id and wheelType, with item and num as signed integers.
 */
namespace st.net.NetBase
{
	public class pt_turning_wheel_config_d25f__data
	{
		public uint config_id;
		public int item;
		public int num;
		public uint wheelType;
	}
}
