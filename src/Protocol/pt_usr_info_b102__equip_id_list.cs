/*
 * Element type holding one unsigned equip_id for the b102 equipment list.
 */
namespace st.net.NetBase
{
	public class pt_usr_info_b102__equip_id_list
	{
		public uint equip_id;
	}
}
