/*
 * Row type pairing an unsigned num with a signed prop_name for pt_ret_ride_prop_e112's props.
 */
namespace st.net.NetBase
{
	public class pt_ret_ride_prop_e112__props
	{
		public uint num;
		public int prop_name;
	}
}
