/*
 * A signed can_get field plus four unsigned integers, with no behavior.
 */
namespace st.net.NetBase
{
	public class lost_list
	{
		public int can_get;
		public uint debris_num;
		public uint lev;
		public uint lost_id;
		public uint recover_lev;
	}
}
