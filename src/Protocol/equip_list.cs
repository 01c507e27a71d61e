/*
 * Empty class with no fields, so its instances carry no data at all.
 */
namespace st.net.NetBase
{
	public class equip_list
	{
	}
}
