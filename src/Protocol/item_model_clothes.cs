/*
 * Two signed integers and one unsigned type field, with no behavior.
 */
namespace st.net.NetBase
{
	public class item_model_clothes
	{
		public int lev;
		public int state;
		public uint type;
	}
}
