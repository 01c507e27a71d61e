/*
 * One-field wrapper holding an unsigned id, used as the element type of camp_model_list's equips.
 */
namespace st.net.NetBase
{
	public class camp_model_list__equips
	{
		public uint id;
	}
}
