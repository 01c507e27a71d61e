/*
 * Scene snapshot of one entourage unit: owner, level, star, HP and MP with their maxima, facing,
 * and position as three floats.
 */
namespace st.net.NetBase
{
	public class scene_entourage
	{
		public uint camp;
		public uint dir;
		public uint eid;
		public uint hp;
		public uint level;
		public uint max_hp;
		public uint max_mp;
		public uint mp;
		public uint owner;
		public string owner_name = string.Empty;
		public uint star;
		public uint type;
		public float x;
		public float y;
		public float z;
	}
}
