/*
 * Plain record of four unsigned values, a signed rank and a name that starts empty.
 */
namespace st.net.NetBase
{
	public class camp_vote_list
	{
		public uint fighting;
		public uint military;
		public string name = string.Empty;
		public int rank;
		public uint uid;
		public uint vote_num;
	}
}
