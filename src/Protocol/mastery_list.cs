/*
 * Unsigned id and level pair with no behavior.
 */
namespace st.net.NetBase
{
	public class mastery_list
	{
		public uint mastery_id;
		public uint mastery_lev;
	}
}
