/*
 * Element type pairing an unsigned resource_type with its unsigned resource_val.
 */
namespace st.net.NetBase
{
	public class pt_usr_info_b102__resource_list
	{
		public uint resource_type;
		public uint resource_val;
	}
}
