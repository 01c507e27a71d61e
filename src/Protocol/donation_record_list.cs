/*
 * Plain record of two unsigned integers and a name string that starts empty.
 */
namespace st.net.NetBase
{
	public class donation_record_list
	{
		public uint building_num;
		public string donation_subscriber = string.Empty;
		public uint donation_time;
	}
}
