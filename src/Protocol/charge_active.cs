/*
 * Plain record of three signed integers, with no behavior or non-zero defaults.
 */
namespace st.net.NetBase
{
	public class charge_active
	{
		public int reward;
		public int schedule;
		public int sort;
	}
}
