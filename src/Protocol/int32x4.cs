/*
 * Four uint fields, d1 through d4, with no behavior.
 */
namespace st.net.NetBase
{
	public class int32x4
	{
		public uint d1;
		public uint d2;
		public uint d3;
		public uint d4;
	}
}
