/*
 * Two unsigned values and a signed type, with no behavior.
 */
namespace st.net.NetBase
{
	public class property
	{
		public uint data;
		public uint sort;
		public int type;
	}
}
