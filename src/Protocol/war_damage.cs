/*
 * Record of one damage entry: signed damage and rank with a name defaulting to empty.
 */
namespace st.net.NetBase
{
	public class war_damage
	{
		public int damage;
		public string name = string.Empty;
		public int rank;
	}
}
