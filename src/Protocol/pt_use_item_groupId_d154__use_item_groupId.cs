/*
 * One group entry: an unsigned group_id paired with an unsigned group_id_time.
 */
namespace st.net.NetBase
{
	public class pt_use_item_groupId_d154__use_item_groupId
	{
		public uint group_id;
		public uint group_id_time;
	}
}
