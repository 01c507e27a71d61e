/*
 * Pt payload with two unsigned fields, time and type.
 */
namespace st.net.NetBase
{
	public class pt_rent_entourage_d24d : Pt
	{
		public uint time;
		public uint type;
	}
}
