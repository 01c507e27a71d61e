/*
 * Pt subclass holding an all_people_info list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_all_people_info_d403 : Pt
	{
		public List<all_people_info> all_people_info = new List<all_people_info>();
	}
}
