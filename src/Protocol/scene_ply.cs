/*
 * Scene snapshot of one player: identity, level, camp, team and ride state, six equipment slots
 * eq1 to eq6, title and VIP level, and position as three floats.
 */
namespace st.net.NetBase
{
	public class scene_ply
	{
		public uint belle_approve;
		public uint camp;
		public int camp_leader;
		public uint currskin;
		public uint dir;
		public uint eq1;
		public uint eq2;
		public uint eq3;
		public uint eq4;
		public uint eq5;
		public uint eq6;
		public uint fighting;
		public string guildName = string.Empty;
		public uint hp;
		public uint level;
		public uint max_hp;
		public uint military;
		public uint model_clothes;
		public string name = string.Empty;
		public uint paragon_level;
		public uint pid;
		public uint prof;
		/// <summary>
		/// ride_state and camp_leader are signed ints, while every other numeric field apart from
		/// the float coordinates is uint.
		/// </summary>
		public int ride_state;
		public uint ride_type;
		public uint team_id;
		public uint team_leader;
		public uint title;
		public uint vip_lev;
		public float x;
		public float y;
		public float z;
	}
}
