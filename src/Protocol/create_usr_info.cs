/*
 * Plain record of nine unsigned integers, an empty-default name and a nested list of
 * create_usr_info__equip_id_list entries.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class create_usr_info
	{
		public uint camp;
		public uint create_time;
		/// <summary>
		/// Starts empty rather than null; each element wraps a single unsigned equip_id.
		/// </summary>
		public List<create_usr_info__equip_id_list> equip_id_list = new List<create_usr_info__equip_id_list>();
		public uint id;
		public uint last_login_time;
		public uint level;
		public uint model_clothes;
		public string name = string.Empty;
		public uint paragon_level;
		public uint prof;
		public uint sum_star;
	}
}
