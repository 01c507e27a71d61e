/*
 * Record holding one signed title value.
 */
namespace st.net.NetBase
{
	public class title_obj
	{
		public int title;
	}
}
