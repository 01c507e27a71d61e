/*
 * One-field wrapper used as the element type of create_usr_info's equip_id_list.
 */
namespace st.net.NetBase
{
	public class create_usr_info__equip_id_list
	{
		public uint equip_id;
	}
}
