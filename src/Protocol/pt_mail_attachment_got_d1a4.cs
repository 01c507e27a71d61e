/*
 * Pt payload with a single unsigned mail_id, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_mail_attachment_got_d1a4 : Pt
	{
		public uint mail_id;
	}
}
