namespace st.net.NetBase
{
	/// <summary>
	/// Message ids by name; each value is the hex suffix of its packet class.
	/// </summary>
	public enum pt_code_def
	{
		c_off_line_exp_d158 = 0xd158,
		s_off_line_exp_d159 = 0xd159,
	}
}
