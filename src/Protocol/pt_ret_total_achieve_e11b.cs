/*
 * Pt payload with two unsigned fields, level and exp.
 */
namespace st.net.NetBase
{
	public class pt_ret_total_achieve_e11b : Pt
	{
		public uint level;
		public uint exp;
	}
}
