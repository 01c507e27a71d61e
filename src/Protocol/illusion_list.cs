/*
 * Wrapper around a single unsigned integer, with no behavior.
 */
namespace st.net.NetBase
{
	public class illusion_list
	{
		public uint illusion_id;
	}
}
