/*
 * Unsigned skill id, level and rune id, plus a uint list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class other_usr_skill
	{
		public uint skill_id;
		public uint skill_lev;
		/// <summary>装备的符文</summary>
		public uint rune_id;
		/// <summary>已获得的符文</summary>
		public List<uint> rune_list = new List<uint>();
	}
}
