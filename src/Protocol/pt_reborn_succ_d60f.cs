/*
 * Pt payload holding a single unsigned reborn_type.
 */
namespace st.net.NetBase
{
	public class pt_reborn_succ_d60f : Pt
	{
		public uint reborn_type;
	}
}
