/*
 * Plain record of unsigned integers, one signed is_camp_model, an empty-default name, float x, y,
 * z coordinates and an equips list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class camp_model_list
	{
		public uint camp;
		public uint dir;
		/// <summary>
		/// Starts empty rather than null, and each element wraps one unsigned id.
		/// </summary>
		public List<camp_model_list__equips> equips = new List<camp_model_list__equips>();
		public int is_camp_model;
		public uint model_clothes;
		public string name = string.Empty;
		public uint pid;
		public uint prof;
		public float x;
		public float y;
		public float z;
	}
}
