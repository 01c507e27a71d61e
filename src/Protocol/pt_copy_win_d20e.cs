/*
 * Derives from Pt: six signed integers and an item_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_copy_win_d20e : Pt
	{
		public int coin;
		public int damage;
		public int exp;
		public List<item_list> items = new List<item_list>();
		public int totalcoin;
		public int totalexp;
		public int winorlose;
	}
}
