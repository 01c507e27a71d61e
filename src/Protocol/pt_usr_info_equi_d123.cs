/*
 * Protocol class derived from Pt describing one player's identity, camp, title and fighting value,
 * with an item_des list and a gem list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_usr_info_equi_d123 : Pt
	{
		public uint achieve_lev;
		public uint camp;
		public uint fighting;
		/// <summary>
		/// item_list and other_gem_list both start empty, and name starts as string.Empty, so none
		/// is null on a new instance.
		/// </summary>
		public List<item_des> item_list = new List<item_des>();
		public uint military;
		public uint model_clothes;
		public string name = string.Empty;
		public List<pt_usr_info_equi_d123__other_gem_list> other_gem_list = new List<pt_usr_info_equi_d123__other_gem_list>();
		public uint pid;
		public uint prof;
		public uint title;
	}
}
