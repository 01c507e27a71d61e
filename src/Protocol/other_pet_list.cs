/*
 * Wrapper around a single unsigned integer, with no behavior.
 */
namespace st.net.NetBase
{
	public class other_pet_list
	{
		public uint pet_id;
	}
}
