/*
 * Class that declares no fields or methods.
 */
namespace st.net.NetBase
{
	public class stat_item_list
	{
	}
}
