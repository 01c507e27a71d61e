/*
 * Pt subclass holding a donation_record_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_donation_record_list_d11b : Pt
	{
		public List<donation_record_list> donation_record_list = new List<donation_record_list>();
	}
}
