/*
 * Protocol class derived from Pt that holds a single unsigned times count.
 */
namespace st.net.NetBase
{
	public class pt_treasure_times_d408 : Pt
	{
		public uint times;
	}
}
