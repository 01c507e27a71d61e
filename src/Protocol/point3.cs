/*
 * Three float coordinates x, y and z, each defaulting to zero.
 */
namespace st.net.NetBase
{
	public class point3
	{
		public float x;
		public float y;
		public float z;
	}
}
