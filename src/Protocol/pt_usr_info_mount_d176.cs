/*
 * Protocol class derived from Pt with mount_id, illusion_id and two lists, equipment and
 * illusions, that start empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_usr_info_mount_d176 : Pt
	{
		public List<mount_equip_list> equip = new List<mount_equip_list>();
		public List<illusion_list> illusion = new List<illusion_list>();
		public uint illusion_id;
		public uint mount_id;
	}
}
