/*
 * Wrapper around a single unsigned integer, with no behavior.
 */
namespace st.net.NetBase
{
	public class mount_equip_list
	{
		public uint equip_id;
	}
}
