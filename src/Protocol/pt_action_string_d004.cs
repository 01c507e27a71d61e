/*
 * Pt subclass with a 32-bit action, not a long as in pt_action_d002, and a data string that starts
 * empty.
 */
namespace st.net.NetBase
{
	public class pt_action_string_d004 : Pt
	{
		public int action;
		public string data = string.Empty;
	}
}
