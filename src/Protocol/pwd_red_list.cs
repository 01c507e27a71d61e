/*
 * Record with two strings defaulting to empty, a signed state and unsigned time and uid.
 */
namespace st.net.NetBase
{
	public class pwd_red_list
	{
		public string give_name = string.Empty;
		public string pwd_context = string.Empty;
		public int state;
		public uint time;
		public uint uid;
	}
}
