/*
 * A signed picked field paired with an unsigned type.
 */
namespace st.net.NetBase
{
	public class loginact_des
	{
		public int picked;
		public uint type;
	}
}
