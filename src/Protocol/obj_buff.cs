namespace st.net.NetBase
{
	/// <summary>对象身上的一个 Buff：count 为层数（0 为移除），time 为剩余秒数（0 为永久）</summary>
	public class obj_buff
	{
		public uint buff_id;
		public uint count;
		public uint time;
	}
}
