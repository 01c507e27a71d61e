/*
 * Scene snapshot of one monster: IDs, level, HP, owner and master values, facing, and position as
 * three floats.
 */
namespace st.net.NetBase
{
	public class scene_monster
	{
		public uint camp;
		public uint dir;
		public uint hp;
		public uint level;
		public uint master;
		public uint max_hp;
		public uint mid;
		public string name = string.Empty;
		public uint ownerID;
		public uint type;
		public float x;
		public float y;
		public float z;
	}
}
