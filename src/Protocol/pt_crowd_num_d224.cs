/*
 * Derives from Pt, adding one signed num field.
 */
namespace st.net.NetBase
{
	public class pt_crowd_num_d224 : Pt
	{
		public int num;
	}
}
