/*
 * Plain record of three unsigned integers with no behavior.
 */
namespace st.net.NetBase
{
	public class pet_list
	{
		public uint pet_id;
		public uint pet_type;
		public uint uid;
	}
}
