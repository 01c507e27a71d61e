/*
 * Pt subclass with no fields, sharing its name stem with pt_off_line_exp_d158.
 */
namespace st.net.NetBase
{
	public class pt_off_line_exp_d159 : Pt
	{
	}
}
