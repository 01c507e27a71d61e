/*
 * Record of another player's uid, name, level, class and camp.
 */
namespace st.net.NetBase
{
	public class relation_info
	{
		public uint camp;
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public uint uid;
	}
}
