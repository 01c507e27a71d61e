/*
 * A signed propertyId with an unsigned propertyVal, with no behavior.
 */
namespace st.net.NetBase
{
	public class pt_entourage_info_d011__property_list
	{
		public int propertyId;
		public uint propertyVal;
	}
}
