/*
 * Pt payload with two signed ints, off_line_exp and off_line_time.
 */
namespace st.net.NetBase
{
	public class pt_off_line_exp_d158 : Pt
	{
		public int off_line_exp;
		public int off_line_time;
	}
}
