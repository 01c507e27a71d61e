/*
 * Plain record of twelve unsigned integers; pos and time follow the rules noted on them.
 */
namespace st.net.NetBase
{
	public class item_des
	{
		public uint type;
		public uint id;
		public uint num;
		/// <summary>背包格子；10000 及以上为穿在身上</summary>
		public uint pos;
		public uint lev;
		public uint break_state;
		public uint star;
		/// <summary>
		/// prop1 through prop4 are four separate unsigned slots, and no range is enforced here.
		/// </summary>
		public uint prop1;
		public uint prop2;
		public uint prop3;
		public uint prop4;
		/// <summary>可以使用的时刻（Unix 秒），0 为不限</summary>
		public uint time;
	}
}
