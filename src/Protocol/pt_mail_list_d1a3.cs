/*
 * Pt payload carrying a mail_info list, in a field that shares its element type's name.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_mail_list_d1a3 : Pt
	{
		public List<mail_info> mail_info = new List<mail_info>();
	}
}
