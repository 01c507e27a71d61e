/*
 * Pt payload holding one signed pool value, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_ret_wheel_info_e128 : Pt
	{
		public int pool;
	}
}
