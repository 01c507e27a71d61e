/*
 * Pt payload holding two lists, int32x4 copys and trial_nums trials, both starting empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_trials_info_e115 : Pt
	{
		public List<int32x4> copys = new List<int32x4>();
		public List<trial_nums> trials = new List<trial_nums>();
	}
}
