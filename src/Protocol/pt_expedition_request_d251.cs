/*
 * Pt subclass with a signed action plus an exped_entourage_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_expedition_request_d251 : Pt
	{
		public int action;
		public List<exped_entourage_list> datas = new List<exped_entourage_list>();
	}
}
