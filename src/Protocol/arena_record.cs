/*
 * Protocol record with two name strings that default to empty, plus two ints.
 */
namespace st.net.NetBase
{
	public class arena_record
	{
		public string chall_name = string.Empty;
		public string challed_name = string.Empty;
		public int chg_rank;
		public int sort;
	}
}
