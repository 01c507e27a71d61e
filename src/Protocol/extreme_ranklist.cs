/*
 * Plain record of three unsigned values and a name string that starts empty.
 */
namespace st.net.NetBase
{
	public class extreme_ranklist
	{
		public uint ranklist_id;
		public string ranklist_name = string.Empty;
		public uint ranklist_prof;
		public uint ranklist_time;
	}
}
