/*
 * Pt payload holding one unsigned stamina_data value.
 */
namespace st.net.NetBase
{
	public class pt_stamina_time_d412 : Pt
	{
		public uint stamina_data;
	}
}
