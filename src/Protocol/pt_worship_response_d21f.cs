/*
 * Protocol class derived from Pt that declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_worship_response_d21f : Pt
	{
	}
}
