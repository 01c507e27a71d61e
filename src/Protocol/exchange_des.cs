/*
 * Empty class; pt_exchange_info_d30a lists instances of it, but they carry no fields.
 */
namespace st.net.NetBase
{
	public class exchange_des
	{
	}
}
