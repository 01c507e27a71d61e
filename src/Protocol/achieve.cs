/*
 * Protocol data class with three unsigned fields: num, sort and type.
 */
namespace st.net.NetBase
{
	public class achieve
	{
		public uint num;
		public uint sort;
		public uint type;
	}
}
