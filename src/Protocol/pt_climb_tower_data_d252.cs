/*
 * Pt subclass with four unsigned values, a signed Id and a climb_tower_first_reward list that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_climb_tower_data_d252 : Pt
	{
		public uint curr_tower;
		public int Id;
		public uint max_tower;
		public uint rank;
		public List<climb_tower_first_reward> rewards = new List<climb_tower_first_reward>();
		public uint times;
	}
}
