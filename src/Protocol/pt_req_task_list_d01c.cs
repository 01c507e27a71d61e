/*
 * Pt subclass declaring no fields, so it adds nothing to its base type.
 */
namespace st.net.NetBase
{
	public class pt_req_task_list_d01c : Pt
	{
	}
}
