/*
 * Pt subclass with a copy_times list and a plain uint list, both empty at first.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_copy_times_d206 : Pt
	{
		public List<copy_times> copys = new List<copy_times>();
		public List<uint> passed = new List<uint>();
	}
}
