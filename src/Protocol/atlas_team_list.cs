/*
 * Protocol record holding two unsigned coordinates, teammate_x and teammate_z.
 */
namespace st.net.NetBase
{
	public class atlas_team_list
	{
		public uint teammate_x;
		public uint teammate_z;
	}
}
