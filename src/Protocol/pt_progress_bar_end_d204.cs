/*
 * Pt payload with a signed result, plus an unsigned target_id and uid.
 */
namespace st.net.NetBase
{
	public class pt_progress_bar_end_d204 : Pt
	{
		public int result;
		public uint target_id;
		public uint uid;
	}
}
