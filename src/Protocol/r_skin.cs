/*
 * Record holding a single unsigned type value.
 */
namespace st.net.NetBase
{
	public class r_skin
	{
		public uint type;
	}
}
