/*
 * Pt payload holding a single unsigned times counter, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_reborn_times_d60e : Pt
	{
		public uint times;
	}
}
