/*
 * Unsigned property id and value pair, with no behavior.
 */
namespace st.net.NetBase
{
	public class pet_property_list
	{
		public uint property_id;
		public uint property_val;
	}
}
